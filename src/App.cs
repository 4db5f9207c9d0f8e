using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ATL;

/// <summary>
/// The program's own code that the native half held: the start, the dialogs' constructors, class
/// tables and message maps, the main dialog's OnInitDialog and teardown, and the tab dialog's page
/// handling.
/// </summary>
internal partial class Module
{
    /// <summary>
    /// The class tables: what each dialog's vtable and message map hold.
    /// </summary>
    private static readonly unsafe DialogClass MainDlgClass = new DialogClass
    {
        DoDataExchange = (p, pDX) => MainDlgDoDataExchange((CAntispyCompleteDlg*)p, pDX),
        OnWndMsg = (p, message, wParam, lParam, pResult) => MainDlgOnWndMsg((CAntispyCompleteDlg*)p, message, wParam, lParam, pResult),
    };
    private static readonly unsafe DialogClass BannerDlgClass = new DialogClass
    {
        DoDataExchange = (p, pDX) => BannerDlgDoDataExchange((CBannerDlg*)p, pDX),
        PreTranslateMessage = (p, pMsg) => BannerDlgPreTranslateMessage((CBannerDlg*)p, pMsg),
        OnWndMsg = (p, message, wParam, lParam, pResult) => BannerDlgOnWndMsg((CBannerDlg*)p, message, wParam, lParam, pResult),
    };
    private static readonly unsafe DialogClass AboutDlgClass = new DialogClass
    {
        DoDataExchange = (p, pDX) => AboutDlgDoDataExchange((CAboutDlg*)p, pDX),
    };
    private static readonly unsafe DialogClass TabDialogClass = new DialogClass
    {
        DoDataExchange = (p, pDX) => TabDialogDoDataExchange((CTabDialog*)p, pDX),
    };
    private static readonly unsafe DialogClass IeDlgClass = new DialogClass
    {
        DoDataExchange = (p, pDX) => IeDlgDoDataExchange((CIEDLG*)p, pDX),
    };
    private static readonly unsafe DialogClass MediaDlgClass = new DialogClass
    {
        DoDataExchange = (p, pDX) => MediaDlgDoDataExchange((CMediaDlg*)p, pDX),
    };
    private static readonly unsafe DialogClass SecurityDlgClass = new DialogClass
    {
        DoDataExchange = (p, pDX) => SecurityDlgDoDataExchange((CSecurityDlg*)p, pDX),
    };
    private static readonly unsafe DialogClass ServicesDlgClass = new DialogClass
    {
        DoDataExchange = (p, pDX) => ServicesDlgDoDataExchange((CServicesDlg*)p, pDX),
    };
    private static readonly unsafe DialogClass SysDlgClass = new DialogClass
    {
        DoDataExchange = (p, pDX) => SysDlgDoDataExchange((CSYSDLG*)p, pDX),
    };

    /// <summary>
    /// The start, as WinMain runs the one app object: InitInstance, then ExitInstance, whose
    /// value is the exit code.
    /// </summary>
    public static unsafe int Main()
    {
        CAntispyCompleteApp app;
        _ = AppConstruct(&app);
        _ = AppInitInstance(&app);
        int exitCode = AppExitInstance(&app);
        AppDestruct(&app);
        return exitCode;
    }

    [SpecialName]
    public static unsafe CAntispyCompleteApp* AppConstruct(CAntispyCompleteApp* p)
    {
        _ = WinAppConstruct((CWinApp*)p, null);
        return p;
    }

    /// <summary>
    /// The skin library goes on, then the banner and the main dialog run modal in turn. Returns
    /// 0: once its dialog has ended, a dialog program has no message loop to run.
    /// </summary>
    public static unsafe int AppInitInstance(CAntispyCompleteApp* p)
    {
        _ = InitSkinMagicLib(AfxGetModuleState()->m_hCurrentInstanceHandle, null, null, null);
        CBannerDlg banner;
        _ = BannerDlgConstruct(&banner, null);
        _ = DialogDoModal((CDialog*)&banner);
        BannerDlgDestruct(&banner);
        CAntispyCompleteDlg dialog;
        _ = MainDlgConstruct(&dialog, null);
        _ = DialogDoModal((CDialog*)&dialog);
        MainDlgDestruct(&dialog);
        return 0;
    }

    /// <summary>
    /// The main dialog (102) keeps its icon (128) for the drag answer.
    /// </summary>
    [SpecialName]
    public static unsafe CAntispyCompleteDlg* MainDlgConstruct(CAntispyCompleteDlg* p, CWnd* pParent)
    {
        _ = DialogConstruct((CDialog*)p, 102u, pParent);
        Native.SetDialogClass((CDialog*)p, MainDlgClass);
        p->m_hIcon = LoadIconA(AfxGetModuleState()->m_hCurrentInstanceHandle, (sbyte*)Resources.Icon);
        return p;
    }

    /// <summary>
    /// The main dialog's window has gone with its children by now, so this destroys and frees the
    /// tab dialog and pages it made, then the CDialog part.
    /// </summary>
    public static unsafe void MainDlgDestruct(CAntispyCompleteDlg* p)
    {
        TabDialogDestruct(p->m_pTabDialog);
        delete(p->m_pTabDialog);
        // The five page pointers lie side by side, page 0 first.
        CWnd** pages = &p->m_pPage0;
        for (int i = 0; i < 5; i++)
        {
            DialogDestruct((CDialog*)pages[i]);
            delete(pages[i]);
        }

        DialogDestruct((CDialog*)p);
    }

    /// <summary>
    /// The base binds the controls first, so m_tabCtrl has its window for the tabs.
    /// </summary>
    public static unsafe int MainDlgOnInitDialog(CAntispyCompleteDlg* p)
    {
        _ = DialogOnInitDialog((CDialog*)p);
        // IDM_ABOUTBOX (16) goes on the system menu, under the name IDS_ABOUTBOX (101) gives it.
        CStringA aboutMenu;
        _ = StringConstruct(&aboutMenu);
        if (LoadStringResource(&aboutMenu, 101u) != 0)
        {
            HMENU__* systemMenu = GetSystemMenu(p->m_hWnd, 0);
            if (systemMenu != null)
            {
                _ = AppendMenuA(systemMenu, 0u, 16u, aboutMenu.m_pszData);
            }
        }

        StringDestruct(&aboutMenu);
        // One tab a page, in page order. Mask 1 is TCIF_TEXT.
        string[] names = { "IE", "Media", "Security", "Services", "System" };
        for (int i = 0; i < names.Length; i++)
        {
            sbyte* name = (sbyte*)Marshal.StringToHGlobalAnsi(names[i]);
            _ = TabCtrlInsertItem(&p->m_tabCtrl, 1u, i, name, 0, 0);
            Marshal.FreeHGlobal((nint)name);
        }

        // The tab dialog (130) is the main dialog's child and the pages (131 to 135) are its
        // children, added in tab order so that page i is held under key i.
        CTabDialog* tabDialog = TabDialogConstruct((CTabDialog*)@new((uint)sizeof(CTabDialog)), (CWnd*)p);
        _ = Native.DialogCreate((CDialog*)tabDialog, 130u, (CWnd*)p);
        _ = WndShowWindow((CWnd*)tabDialog, 5);
        p->m_pTabDialog = tabDialog;
        p->m_pPage0 = (CWnd*)IeDlgConstruct((CIEDLG*)@new((uint)sizeof(CIEDLG)), (CWnd*)tabDialog);
        p->m_pPage1 = (CWnd*)MediaDlgConstruct((CMediaDlg*)@new((uint)sizeof(CMediaDlg)), (CWnd*)tabDialog);
        p->m_pPage2 = (CWnd*)SecurityDlgConstruct((CSecurityDlg*)@new((uint)sizeof(CSecurityDlg)), (CWnd*)tabDialog);
        p->m_pPage3 = (CWnd*)ServicesDlgConstruct((CServicesDlg*)@new((uint)sizeof(CServicesDlg)), (CWnd*)tabDialog);
        p->m_pPage4 = (CWnd*)SysDlgConstruct((CSYSDLG*)@new((uint)sizeof(CSYSDLG)), (CWnd*)tabDialog);
        CWnd** pages = &p->m_pPage0;
        for (uint i = 0u; i < 5u; i++)
        {
            _ = Native.DialogCreate((CDialog*)pages[i], 131u + i, (CWnd*)tabDialog);
            _ = TabDialogAddDialog(tabDialog, (CDialog*)pages[i]);
        }

        // Page 0 is shown as the selected tab's page.
        int result;
        MainDlgOnSelchangeTab(p, null, &result);
        // 1 lets the system set the focus.
        return 1;
    }

    /// <summary>
    /// The main dialog's message map: returns 1 with *pResult set for a message it has an entry
    /// for, and 0 for any other, so the base handles it.
    /// </summary>
    public static unsafe int MainDlgOnWndMsg(CAntispyCompleteDlg* p, uint message, nuint wParam, nint lParam, nint* pResult)
    {
        switch (message)
        {
            // 272 is WM_INITDIALOG.
            case 272u:
            {
                *pResult = MainDlgOnInitDialog(p);
                return 1;
            }
            // 78 is WM_NOTIFY, and -551 TCN_SELCHANGE from the tab control (1029).
            case 78u when ((tagNMHDR*)lParam)->idFrom == 1029u && ((tagNMHDR*)lParam)->code == -551:
            {
                int result;
                MainDlgOnSelchangeTab(p, (tagNMHDR*)lParam, &result);
                *pResult = result;
                return 1;
            }
            // 273 is WM_COMMAND, and 1 in its low word IDOK.
            case 273u when (wParam & 65535u) == 1u:
            {
                MainDlgOnOK(p);
                return 1;
            }
            // 274 is WM_SYSCOMMAND. The low four bits are the system's, so IDM_ABOUTBOX (16) is
            // matched without them, and the about box runs modal.
            case 274u when (wParam & 65520u) == 16u:
            {
                CAboutDlg about;
                _ = AboutDlgConstruct(&about);
                _ = DialogDoModal((CDialog*)&about);
                AboutDlgDestruct(&about);
                return 1;
            }
            // 55 is WM_QUERYDRAGICON.
            case 55u:
            {
                *pResult = (nint)MainDlgOnQueryDragIcon(p);
                return 1;
            }
            default:
            {
                return 0;
            }
        }
    }

    [SpecialName]
    public static unsafe CBannerDlg* BannerDlgConstruct(CBannerDlg* p, CWnd* pParent)
    {
        _ = DialogConstruct((CDialog*)p, 129u, pParent);
        Native.SetDialogClass((CDialog*)p, BannerDlgClass);
        return p;
    }

    /// <summary>
    /// The banner's message map: every WM_CTLCOLOR* (306 to 312, in the order of the CTLCOLOR_
    /// codes) and WM_SETCURSOR (32).
    /// </summary>
    public static unsafe int BannerDlgOnWndMsg(CBannerDlg* p, uint message, nuint wParam, nint lParam, nint* pResult)
    {
        if (message >= 306u && message <= 312u)
        {
            *pResult = (nint)BannerDlgOnCtlColor(p, (CDC*)wParam, WndFromHandle((HWND__*)lParam), message - 306u);
            return 1;
        }

        // WM_SETCURSOR's wParam is the window under the mouse; lParam holds the hit test in its
        // low word and the mouse message in its high word.
        if (message == 32u)
        {
            *pResult = BannerDlgOnSetCursor(p, WndFromHandle((HWND__*)wParam), (uint)(lParam & 65535), (uint)(lParam >> 16));
            return 1;
        }

        return 0;
    }

    [SpecialName]
    public static unsafe CAboutDlg* AboutDlgConstruct(CAboutDlg* p)
    {
        _ = DialogConstruct((CDialog*)p, 100u, null);
        Native.SetDialogClass((CDialog*)p, AboutDlgClass);
        return p;
    }

    [SpecialName]
    public static unsafe CTabDialog* TabDialogConstruct(CTabDialog* p, CWnd* pParent)
    {
        _ = DialogConstruct((CDialog*)p, 130u, pParent);
        Native.SetDialogClass((CDialog*)p, TabDialogClass);
        p->m_dialogs = default;
        p->m_nDialogCount = 0;
        return p;
    }

    [SpecialName]
    public static unsafe CIEDLG* IeDlgConstruct(CIEDLG* p, CWnd* pParent)
    {
        _ = DialogConstruct((CDialog*)p, 131u, pParent);
        Native.SetDialogClass((CDialog*)p, IeDlgClass);
        return p;
    }

    [SpecialName]
    public static unsafe CMediaDlg* MediaDlgConstruct(CMediaDlg* p, CWnd* pParent)
    {
        _ = DialogConstruct((CDialog*)p, 132u, pParent);
        Native.SetDialogClass((CDialog*)p, MediaDlgClass);
        return p;
    }

    [SpecialName]
    public static unsafe CSecurityDlg* SecurityDlgConstruct(CSecurityDlg* p, CWnd* pParent)
    {
        _ = DialogConstruct((CDialog*)p, 133u, pParent);
        Native.SetDialogClass((CDialog*)p, SecurityDlgClass);
        return p;
    }

    [SpecialName]
    public static unsafe CServicesDlg* ServicesDlgConstruct(CServicesDlg* p, CWnd* pParent)
    {
        _ = DialogConstruct((CDialog*)p, 134u, pParent);
        Native.SetDialogClass((CDialog*)p, ServicesDlgClass);
        return p;
    }

    [SpecialName]
    public static unsafe CSYSDLG* SysDlgConstruct(CSYSDLG* p, CWnd* pParent)
    {
        _ = DialogConstruct((CDialog*)p, 135u, pParent);
        Native.SetDialogClass((CDialog*)p, SysDlgClass);
        return p;
    }

    /// <summary>
    /// Hides every page the tab dialog holds, so only the page shown next is visible. 0 is
    /// SW_HIDE.
    /// </summary>
    public static unsafe void TabDialogHideDialogs(CTabDialog* p)
    {
        for (int i = 0; i < p->m_nDialogCount; i++)
        {
            _ = WndShowWindow((CWnd*)*MapValueAt(&p->m_dialogs, &i), 0);
        }
    }

    /// <summary>
    /// The tab dialog's destructor: the page map first, then the CDialog part. The pages
    /// themselves belong to the main dialog.
    /// </summary>
    public static unsafe void TabDialogTeardown(CTabDialog* p)
    {
        MapDestruct(&p->m_dialogs);
        DialogDestruct((CDialog*)p);
    }
}
