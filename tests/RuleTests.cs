/*
 * Checks the rules the dialogs depend on by calling Module's members directly through unsafe
 * pointers. These cover shared and forked string buffers, buffer growth, string resource loading,
 * HRESULT exceptions, archive round trips, the tab dialog's page map, control attachment, tab
 * selection and the banner's key and brush handling. Dialog tests read the host's per-window
 * record (Object, Selection, Visible, Result) through Native.Find.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using ATL;
using Xunit;

/// <summary>
/// The rules the jobs rest on, through Module's own members.
/// </summary>
public unsafe class RuleTests
{
    private static CStringData* Data(CStringA* s)
    {
        // The string header sits 16 bytes before the text, so nRefs, nDataLength and nAllocLength
        // can be read through it.
        return (CStringData*)(s->m_pszData - 16);
    }

    private static string Text(CStringA* s)
    {
        return Marshal.PtrToStringAnsi((nint)s->m_pszData);
    }

    private static void Set(CStringA* s, string text)
    {
        // SetString must copy the text, because the unmanaged source is freed right after the
        // call.
        nint source = Marshal.StringToHGlobalAnsi(text);
        Module.SetString((CSimpleStringA*)s, (sbyte*)source);
        Marshal.FreeHGlobal(source);
    }

    [Fact]
    public void StringBuffersAreKeptSharedForkedAndEmptied()
    {
        CStringA s;
        Module.StringConstruct(&s);
        Set(&s, "hello world");
        sbyte* buffer = s.m_pszData;
        // A request no longer than the current text, on an unshared buffer, returns the same
        // buffer with no reallocation.
        Assert.Equal((nint)buffer, (nint)Module.GetBuffer((CSimpleStringA*)&s, 5));

        CStringA copy;
        Module.StringCopyConstruct(&copy, &s);
        Assert.Equal((nint)buffer, (nint)copy.m_pszData);
        // The copy shares the buffer and bumps its reference count instead of duplicating the
        // text.
        Assert.Equal(2, Data(&s)->nRefs);
        // GetBuffer on a shared buffer forks a private copy. The original keeps its text and its
        // count falls back to 1.
        sbyte* forked = Module.GetBuffer((CSimpleStringA*)&copy, 11);
        forked[0] = (sbyte)'j';
        Assert.NotEqual((nint)buffer, (nint)forked);
        Assert.Equal("hello world", Text(&s));
        Assert.Equal("jello world", Text(&copy));
        Assert.Equal(1, Data(&s)->nRefs);

        // From inside its own buffer: "world" moves to the front.
        Module.SetString((CSimpleStringA*)&s, s.m_pszData + 6);
        Assert.Equal("world", Text(&s));
        // A null source empties the string: the text becomes "" with length 0.
        Module.SetString((CSimpleStringA*)&s, null);
        Assert.Equal("", Text(&s));
        Assert.Equal(0, Data(&s)->nDataLength);
        Module.StringDestruct(&s);
        Module.StringDestruct(&copy);
    }

    [Theory]
    [InlineData(300, 301, 600)]
    [InlineData(2000, 2001, 3024)]
    [InlineData(2000, 5000, 5000)]
    public void StringBuffersGrowByPrepareWriteRule(int alloc, int request, int grown)
    {
        CStringA s;
        Module.StringConstruct(&s);
        // At 300 the allocation doubles, giving 600. At 2000 it grows by 1024, giving 3024. When
        // the request is larger than that growth, as with 5000, the request itself is allocated.
        _ = Module.GetBuffer((CSimpleStringA*)&s, alloc);
        Assert.Equal(alloc, Data(&s)->nAllocLength);
        _ = Module.GetBuffer((CSimpleStringA*)&s, request);
        Assert.Equal(grown, Data(&s)->nAllocLength);
        Module.StringDestruct(&s);
    }

    [Fact]
    public void StringResourcesLoadOnlyWhenTheTableHasThem()
    {
        CStringA s;
        Module.StringConstruct(&s);
        // A successful load returns 1 and replaces the text.
        Assert.Equal(1, Module.LoadStringResource(&s, 101u));
        Assert.Equal("&About...", Text(&s));
        // 102 shares 101's block but is empty; 5000 has no block at all.
        Assert.Equal(0, Module.LoadStringResource(&s, 102u));
        Assert.Equal(0, Module.LoadStringResource(&s, 5000u));
        // Failed loads return 0 and leave the earlier text in place.
        Assert.Equal("&About...", Text(&s));
        Module.StringDestruct(&s);
    }

    [Fact]
    public void HResultsRaiseMemoryOrOleExceptions()
    {
        Assert.Throws<OutOfMemoryException>(() => Module.ThrowHResult(-2147024882));
        // The second code becomes a COMException that carries the same HResult value.
        Assert.Equal(-2147467259, Assert.Throws<COMException>(() => Module.ThrowHResult(-2147467259)).HResult);
    }

    [Fact]
    public void ArchivesGiveBackEveryElement()
    {
        byte* block = stackalloc byte[64];
        CArchive store = new CArchive { m_nMode = 0u, m_lpBufCur = block, m_lpBufMax = block + 64 };
        int* ints = stackalloc int[] { 7, -8, 9 };
        // These pointers are only stored as raw values and never dereferenced. The middle one
        // needs more than 32 bits, so it checks that full pointer width survives.
        CDialog** dialogs = stackalloc CDialog*[] { (CDialog*)1, (CDialog*)unchecked((nint)0x123456789), (CDialog*)3 };
        Module.SerializeIntElements(&store, ints, 3);
        Module.SerializeDialogElements(&store, dialogs, 3);
        Module.SerializeIntElements(&store, ints, 0);
        // Mode 0 writes 4 bytes per int and pointer width per dialog. A count of 0 writes nothing.
        Assert.Equal(3 * 4 + 3 * sizeof(CDialog*), (int)(store.m_lpBufCur - block));

        // Mode 1 reads back over exactly the stored bytes.
        CArchive load = new CArchive { m_nMode = 1u, m_lpBufCur = block, m_lpBufMax = store.m_lpBufCur };
        int* intsBack = stackalloc int[3];
        CDialog** dialogsBack = stackalloc CDialog*[3];
        Module.SerializeIntElements(&load, intsBack, 3);
        Module.SerializeDialogElements(&load, dialogsBack, 3);
        Assert.Equal(new[] { 7, -8, 9 }, new ReadOnlySpan<int>(intsBack, 3).ToArray());
        Assert.Equal(new nint[] { 1, unchecked((nint)0x123456789), 3 }, new ReadOnlySpan<nint>(dialogsBack, 3).ToArray());
        // Loading consumes every stored byte.
        Assert.Equal((nint)load.m_lpBufMax, (nint)load.m_lpBufCur);
    }

    [Fact]
    public void TabDialogHoldsPagesUnderTheirTabIndex()
    {
        CTabDialog tab;
        Module.TabDialogConstruct(&tab, null);
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(1, Module.TabDialogAddDialog(&tab, (CDialog*)(100 + i)));
        }

        Assert.Equal(3, tab.m_nDialogCount);
        for (int i = 0; i < 3; i++)
        {
            // Pages are keyed by the order they were added, starting at 0, and the map gives back
            // each stored pointer unchanged.
            Assert.Equal(100 + i, (nint)(*Module.MapValueAt(&tab.m_dialogs, &i)));
        }

        Module.TabDialogDestruct(&tab);
    }

    /// <summary>
    /// The main dialog created as the program creates it, with its tab dialog and pages.
    /// </summary>
    private static void WithMainDialog(Action<IntPtr> test)
    {
        TextWriter oldOut = Console.Out;
        // Console output is silenced because creating the dialogs prints host lines.
        Console.SetOut(TextWriter.Null);
        CAntispyCompleteDlg main;
        CWnd desktop = default;
        Module.MainDlgConstruct(&main, null);
        // The main dialog is created from template 102 under a default parent window, which also
        // builds its tab dialog and pages.
        Native.DialogCreate((CDialog*)&main, 102u, &desktop);
        try
        {
            test((IntPtr)(&main));
        } finally
        {
            // Cleanup runs even when the test's asserts throw, so the console always gets its
            // writer back.
            Module.MainDlgDestruct(&main);
            Console.SetOut(oldOut);
        }
    }

    [Fact]
    public void DoDataExchangeAttachesEveryControlToItsOwnMember()
    {
        WithMainDialog(pointer =>
        {
            CAntispyCompleteDlg* main = (CAntispyCompleteDlg*)pointer;
            // The control with id 1029 must be the one attached to m_tabCtrl.
            Assert.Equal((nint)main->m_tabCtrl.m_hWnd, (nint)Module.GetDlgItem(main->m_hWnd, 1029));
            // The five page pointers are read as consecutive fields starting at m_pPage0.
            CWnd** pages = &main->m_pPage0;
            (nint Object, uint Template, int Size)[] dialogs =
            {
                ((nint)main, 102u, sizeof(CAntispyCompleteDlg)), ((nint)pages[0], 131u, sizeof(CIEDLG)),
                ((nint)pages[1], 132u, sizeof(CMediaDlg)), ((nint)pages[2], 133u, sizeof(CSecurityDlg)),
                ((nint)pages[3], 134u, sizeof(CServicesDlg)), ((nint)pages[4], 135u, sizeof(CSYSDLG)),
            };
            foreach ((nint dialog, uint template, int size) in dialogs)
            {
                // Every control id in each template must resolve, through the host record, to a
                // member object holding that control's handle. Its offset inside the dialog object
                // is collected.
                nint[] members = Resources.Dialogs[template].Select(id =>
                {
                    HWND__* control = Module.GetDlgItem(((CWnd*)dialog)->m_hWnd, id);
                    CWnd* member = Native.Find(control).Object;
                    Assert.Equal((nint)control, (nint)member->m_hWnd);
                    return (nint)member - dialog;
                }).ToArray();
                // Each member must start at least 112 bytes into the dialog object and leave at
                // least 80 bytes before its end. No two controls may share a member.
                Assert.All(members, offset => Assert.InRange(offset, 112, size - 80));
                Assert.Equal(members.Length, members.Distinct().Count());
            }
        });
    }

    [Fact]
    public void NoTabSelectedShowsPageZero()
    {
        WithMainDialog(pointer =>
        {
            CAntispyCompleteDlg* main = (CAntispyCompleteDlg*)pointer;
            Native.Find(main->m_tabCtrl.m_hWnd).Selection = 3;
            // The result starts at 1 so the test can see the handler write 0.
            int result = 1;
            Module.MainDlgOnSelchangeTab(main, null, &result);
            Assert.True(Native.Find(main->m_pPage3->m_hWnd).Visible);
            // A selection of -1 falls back to page 0 and hides page 3, the page shown before it.
            Native.Find(main->m_tabCtrl.m_hWnd).Selection = -1;
            Module.MainDlgOnSelchangeTab(main, null, &result);
            Assert.True(Native.Find(main->m_pPage0->m_hWnd).Visible);
            Assert.False(Native.Find(main->m_pPage3->m_hWnd).Visible);
            Assert.Equal(0, result);
        });
    }

    [Fact]
    public void BannerConsumesEscapeUnlessCancelIsDisabled()
    {
        TextWriter oldOut = Console.Out;
        Console.SetOut(TextWriter.Null);
        CBannerDlg banner;
        CWnd desktop = default;
        Module.BannerDlgConstruct(&banner, null);
        Native.DialogCreate((CDialog*)&banner, 129u, &desktop);
        // A message 256 with wParam 27 is the key the test treats as Escape. While Cancel (id 2)
        // is enabled, the banner consumes it and returns 1.
        tagMSG escape = new tagMSG { message = 256u, wParam = 27u };
        // This wrapper holds only the Cancel handle, so the test can disable and re-enable that
        // control.
        CWnd cancel = new CWnd { m_hWnd = Module.GetDlgItem(banner.m_hWnd, 2) };
        Assert.Equal(1, Module.BannerDlgPreTranslateMessage(&banner, &escape));

        Module.DisableControl(&cancel);
        Assert.Equal(0, Module.IsWindowEnabled(cancel.m_hWnd));
        // The base leaves Escape alone while Cancel is disabled.
        Assert.Equal(0, Module.BannerDlgPreTranslateMessage(&banner, &escape));
        Module.EnableControl(&cancel);
        Assert.Equal(1, Module.IsWindowEnabled(cancel.m_hWnd));
        // Consuming the key never ends the banner: it has no result set.
        Assert.Null(Native.Find(banner.m_hWnd).Result);

        // Without a Cancel button (the about box's template) Escape is consumed too.
        Module.BannerDlgDestruct(&banner);
        Module.BannerDlgConstruct(&banner, null);
        Native.DialogCreate((CDialog*)&banner, 100u, &desktop);
        Assert.Equal(1, Module.BannerDlgPreTranslateMessage(&banner, &escape));
        Assert.Null(Native.Find(banner.m_hWnd).Result);
        Module.BannerDlgDestruct(&banner);
        Console.SetOut(oldOut);
    }

    [Fact]
    public void BannerBrushIsOneWhiteBrush()
    {
        CBannerDlg banner = default;
        HBRUSH__* brush = Module.BannerDlgOnCtlColor(&banner, null, null, 6u);
        // Two different control types get the same brush handle. The base handler returns a
        // different brush, so the banner keeps one brush of its own.
        Assert.Equal((nint)brush, (nint)Module.BannerDlgOnCtlColor(&banner, null, null, 4u));
        Assert.NotEqual((nint)Module.WndOnCtlColor(null, null, null, 6u), (nint)brush);
    }
}
