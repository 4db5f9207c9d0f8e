// Stand-in for the Windows, MFC and C runtime code behind Module's externs: the binder
// (stubs/Link) gives each extern a body that calls the member here with the same name and
// signature. Handles are indexes into one table of the objects they stand for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

internal static unsafe class Native
{
    /// <summary>
    /// A window: a dialog made from its template, or one of the template's controls.
    /// </summary>
    internal sealed class Window
    {
        /// <summary>
        /// The template ID of a dialog, the control ID of a control.
        /// </summary>
        public int Id;
        public nint Handle;
        public Window Parent;
        public List<Window> Children = new List<Window>();
        /// <summary>
        /// The object attached to the window; Temporary when WndFromHandle made it.
        /// </summary>
        public CWnd* Object;
        public bool Temporary;
        /// <summary>
        /// A dialog's class; null for a control.
        /// </summary>
        public DialogClass Class;
        public bool Visible;
        public bool Enabled = true;
        public int X, Y, Width, Height;
        /// <summary>
        /// A tab control's items and selection.
        /// </summary>
        public List<string> Tabs;
        public int Selection = -1;
        /// <summary>
        /// The system menu's item IDs and its handle.
        /// </summary>
        public List<uint> Menu;
        public nint MenuHandle;
        /// <summary>
        /// The dialog's result, once it has ended.
        /// </summary>
        public int? Result;
    }

    private sealed record Brush(uint Colour);

    /// <summary>
    /// An icon or cursor: its resource ID. There is no art.
    /// </summary>
    private sealed record Icon(int Id);

    /// <summary>
    /// A loaded RT_STRING block: its memory and size in bytes.
    /// </summary>
    private sealed record StringBlock(nint Data, uint Size);

    /// <summary>
    /// What each handle stands for; handle 0 is null.
    /// </summary>
    private static readonly List<object> handles = new List<object> { null };
    private static readonly Dictionary<uint, nint> stringBlocks = new Dictionary<uint, nint>();
    /// <summary>
    /// Each constructed dialog object's template and class.
    /// </summary>
    private static readonly Dictionary<nint, (uint Template, DialogClass Class)> dialogs = new Dictionary<nint, (uint Template, DialogClass Class)>();
    private static HBRUSH__* faceBrush;
    private static HICON__* cursor;
    private static readonly AFX_MODULE_STATE* moduleState = ModuleStateConstruct();

    private static nint Handle(object value)
    {
        handles.Add(value);
        return handles.Count - 1;
    }

    internal static Window Find(HWND__* hWnd)
    {
        return handles[(int)hWnd] as Window;
    }

    /// <summary>
    /// The dialog's control with this ID, or null.
    /// </summary>
    private static Window Control(Window dialog, int id)
    {
        return dialog.Children.Find(c => c.Id == id && c.Class == null);
    }

    private static string Text(sbyte* text)
    {
        return new string(text, 0, (int)strlen(text), Encoding.Latin1);
    }

    private static AFX_MODULE_STATE* ModuleStateConstruct()
    {
        AFX_MODULE_STATE* state = (AFX_MODULE_STATE*)NativeMemory.AllocZeroed((nuint)sizeof(AFX_MODULE_STATE));
        // The program's own module, which holds its resources.
        state->m_hCurrentInstanceHandle = (HINSTANCE__*)Handle(typeof(Resources));
        return state;
    }

    public static AFX_MODULE_STATE* AfxGetModuleState()
    {
        return moduleState;
    }

    /// <summary>
    /// Null when the block cannot be had, as from the C runtime's allocator.
    /// </summary>
    public static void* @new(uint p0)
    {
        try
        {
            return NativeMemory.Alloc(p0);
        } catch (OutOfMemoryException)
        {
            return null;
        }
    }

    public static void delete(void* p0)
    {
        NativeMemory.Free(p0);
    }

    public static uint strlen(sbyte* p0)
    {
        uint length = 0u;
        while (p0[length] != 0)
        {
            length++;
        }

        return length;
    }

    public static void AfxThrowMemoryException()
    {
        throw new OutOfMemoryException();
    }

    public static void AfxThrowOleException(int p0)
    {
        throw new COMException(null, p0);
    }

    /// <summary>
    /// The module whose string table has the block of this ID, or null.
    /// </summary>
    public static HINSTANCE__* AfxFindStringResourceHandle(uint p0)
    {
        return Resources.Strings.Keys.Any(id => id >> 4 == p0 >> 4) ? moduleState->m_hCurrentInstanceHandle : null;
    }

    /// <summary>
    /// Only RT_STRING (6) blocks: block n holds strings 16 * (n - 1) to 16 * n - 1, each a length
    /// and its UTF-16 characters, a missing string as length 0. A block with no string is not
    /// found.
    /// </summary>
    public static HRSRC__* FindResourceA(HINSTANCE__* p0, sbyte* p1, sbyte* p2)
    {
        uint block = (uint)(nint)p1;
        if ((nint)p2 != 6 || !Resources.Strings.Keys.Any(id => (id >> 4) + 1u == block))
        {
            return null;
        }

        if (!stringBlocks.TryGetValue(block, out nint handle))
        {
            List<char> image = new List<char>();
            for (uint id = (block - 1u) * 16u; id < block * 16u; id++)
            {
                string text = Resources.Strings.GetValueOrDefault(id, "");
                image.Add((char)text.Length);
                image.AddRange(text);
            }

            char* data = (char*)NativeMemory.Alloc((nuint)(image.Count * 2));
            image.CopyTo(new Span<char>(data, image.Count));
            handle = stringBlocks[block] = Handle(new StringBlock((nint)data, (uint)image.Count * 2u));
        }

        return (HRSRC__*)handle;
    }

    public static void* LoadResource(HINSTANCE__* p0, HRSRC__* p1)
    {
        return (void*)((StringBlock)handles[(int)p1]).Data;
    }

    public static void* LockResource(void* p0)
    {
        return p0;
    }

    public static uint SizeofResource(HINSTANCE__* p0, HRSRC__* p1)
    {
        return ((StringBlock)handles[(int)p1]).Size;
    }

    /// <summary>
    /// This host's ANSI code page is Latin-1: characters outside it become '?'. An output size of
    /// 0 only measures.
    /// </summary>
    public static int WideCharToMultiByte(uint p0, uint p1, ushort* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7)
    {
        ReadOnlySpan<char> text = new ReadOnlySpan<char>(p2, p3);
        if (p5 == 0)
        {
            return Encoding.Latin1.GetByteCount(text);
        }

        return Encoding.Latin1.GetBytes(text, new Span<byte>(p4, p5));
    }

    /// <summary>
    /// Copies out up to what is left of the block, and returns the count.
    /// </summary>
    public static uint ArchiveRead(CArchive* p0, void* p1, uint p2)
    {
        uint count = Math.Min(p2, (uint)(p0->m_lpBufMax - p0->m_lpBufCur));
        Buffer.MemoryCopy(p0->m_lpBufCur, p1, count, count);
        p0->m_lpBufCur += count;
        return count;
    }

    public static void ArchiveWrite(CArchive* p0, void* p1, uint p2)
    {
        Buffer.MemoryCopy(p1, p0->m_lpBufCur, p2, p2);
        p0->m_lpBufCur += p2;
    }

    /// <summary>
    /// Gives the dialog object its class, as a C++ constructor sets the vtable pointer.
    /// </summary>
    public static void SetDialogClass(CDialog* p, DialogClass dialogClass)
    {
        dialogs[(nint)p] = (dialogs[(nint)p].Template, dialogClass);
    }

    public static CDialog* DialogConstruct(CDialog* p0, uint p1, CWnd* p2)
    {
        p0->m_hWnd = null;
        dialogs[(nint)p0] = (p1, new DialogClass());
        return p0;
    }

    /// <summary>
    /// CDialog::Create: the dialog as a hidden child of pParent, from template nIDTemplate.
    /// </summary>
    public static int DialogCreate(CDialog* p, uint nIDTemplate, CWnd* pParent)
    {
        CreateDialogWindow(p, nIDTemplate, Find(pParent->m_hWnd));
        return 1;
    }

    /// <summary>
    /// Makes the window and its controls, attaches the object and sends WM_INITDIALOG.
    /// </summary>
    private static Window CreateDialogWindow(CDialog* p, uint nIDTemplate, Window parent)
    {
        Window window = new Window { Id = (int)nIDTemplate, Parent = parent, Object = (CWnd*)p, Class = dialogs[(nint)p].Class };
        window.Handle = Handle(window);
        parent?.Children.Add(window);
        p->m_hWnd = (HWND__*)window.Handle;
        foreach (int id in Resources.Dialogs[nIDTemplate])
        {
            Window control = new Window { Id = id, Parent = window };
            control.Handle = Handle(control);
            window.Children.Add(control);
        }

        _ = Send(window, 272u, 0u, 0);
        return window;
    }

    /// <summary>
    /// Shows the dialog and runs it on the user's actions, one a line of standard input, until
    /// it ends. End of input closes it as Cancel does.
    /// </summary>
    public static int DialogDoModal(CDialog* p0)
    {
        Window window = CreateDialogWindow(p0, dialogs[(nint)p0].Template, null);
        _ = WndShowWindow((CWnd*)p0, 5);
        while (window.Result == null)
        {
            string line = Console.In.ReadLine();
            if (line == null)
            {
                _ = Send(window, 273u, 2u, 0);
                window.Result ??= 2;
            } else
            {
                Act(window, line);
            }
        }

        Console.WriteLine($"end {window.Id} {window.Result}");
        Destroy(window);
        return window.Result.Value;
    }

    /// <summary>
    /// One user action on the dialog in front.
    /// </summary>
    private static void Act(Window window, string line)
    {
        string[] words = line.Split(' ');
        int number = 0;
        bool numbered = words.Length == 2 && int.TryParse(words[1], out number);
        Window control = words[0] == "tab" ? window.Children.Find(c => c.Tabs != null) : Control(window, number);
        if (numbered && words[0] == "tab" && control != null && number >= 0 && number < control.Tabs.Count)
        {
            // -551 is TCN_SELCHANGE, sent to the dialog in a WM_NOTIFY (78).
            control.Selection = number;
            tagNMHDR header = new tagNMHDR { idFrom = (nuint)control.Id, code = -551 };
            _ = Send(window, 78u, (nuint)control.Id, (nint)(&header));
        } else if (numbered && words[0] == "click" && control != null)
        {
            // WM_COMMAND (273) from the button, unless it is disabled.
            if (control.Enabled)
            {
                _ = Send(window, 273u, (nuint)number, control.Handle);
            }
        } else if (numbered && words[0] == "key")
        {
            // WM_KEYDOWN (256) goes through the dialog's PreTranslateMessage.
            tagMSG message = new tagMSG { message = 256u, wParam = (nuint)number };
            CDialog* p = (CDialog*)window.Object;
            _ = window.Class.PreTranslateMessage != null ? window.Class.PreTranslateMessage(p, &message) : DialogPreTranslateMessage(p, &message);
        } else if (numbered && words[0] == "menu" && window.Menu != null && window.Menu.Contains((uint)number))
        {
            _ = Send(window, 274u, (nuint)number, 0);
        } else if (line == "hover")
        {
            // WM_SETCURSOR (32): HTCLIENT (1) and WM_MOUSEMOVE (512).
            _ = Send(window, 32u, (nuint)window.Handle, 1 | 512 << 16);
        } else if (line == "drag")
        {
            // WM_QUERYDRAGICON (55).
            Console.WriteLine(handles[(int)Send(window, 55u, 0u, 0)] is Icon icon ? $"icon {icon.Id}" : "icon none");
        } else
        {
            Console.WriteLine($"unknown: {line}");
        }
    }

    /// <summary>
    /// A message to a dialog: its message map first, else the base handling.
    /// </summary>
    private static nint Send(Window window, uint message, nuint wParam, nint lParam)
    {
        CDialog* p = (CDialog*)window.Object;
        nint result = 0;
        if (window.Class.OnWndMsg != null && window.Class.OnWndMsg(p, message, wParam, lParam, &result) != 0)
        {
            return result;
        }

        if (message == 272u)
        {
            return DialogOnInitDialog(p);
        } else if (message == 273u && wParam == 1u)
        {
            DialogOnOK(p);
        } else if (message == 273u && wParam == 2u)
        {
            window.Result = 2;
        } else if (message >= 306u && message <= 312u)
        {
            // WM_CTLCOLORMSGBOX to WM_CTLCOLORSTATIC, in the order of the CTLCOLOR_ codes.
            return (nint)WndOnCtlColor((CWnd*)p, null, WndFromHandle((HWND__*)lParam), message - 306u);
        } else if (message == 32u)
        {
            _ = SetCursor(LoadCursorA(null, (sbyte*)32512));
        }

        return 0;
    }

    public static int DialogOnInitDialog(CDialog* p0)
    {
        // UpdateData(FALSE): the class's DoDataExchange binds the controls.
        CDataExchange exchange = new CDataExchange { m_pDlgWnd = (CWnd*)p0 };
        dialogs[(nint)p0].Class.DoDataExchange?.Invoke(p0, &exchange);
        return 1;
    }

    public static void DialogOnOK(CDialog* p0)
    {
        Find(p0->m_hWnd).Result = 1;
    }

    /// <summary>
    /// The dialog's keys: Escape is Cancel unless the Cancel button is disabled, Enter is OK.
    /// Returns 1 for a key it acted on, 0 for any other message.
    /// </summary>
    public static int DialogPreTranslateMessage(CDialog* p0, tagMSG* p1)
    {
        Window window = Find(p0->m_hWnd);
        Window cancel = Control(window, 2);
        if (p1->message == 256u && p1->wParam == 13u)
        {
            _ = Send(window, 273u, 1u, 0);
            return 1;
        } else if (p1->message == 256u && p1->wParam == 27u && (cancel == null || cancel.Enabled))
        {
            _ = Send(window, 273u, 2u, 0);
            return 1;
        }

        return 0;
    }

    public static void DialogDestruct(CDialog* p0)
    {
        if (p0->m_hWnd != null)
        {
            Destroy(Find(p0->m_hWnd));
        }

        _ = dialogs.Remove((nint)p0);
    }

    /// <summary>
    /// Destroys the window and its children, and detaches their objects.
    /// </summary>
    private static void Destroy(Window window)
    {
        foreach (Window child in window.Children.ToArray())
        {
            Destroy(child);
        }

        _ = window.Parent?.Children.Remove(window);
        handles[(int)window.Handle] = null;
        if (window.Temporary)
        {
            NativeMemory.Free(window.Object);
        } else if (window.Object != null)
        {
            window.Object->m_hWnd = null;
        }
    }

    /// <summary>
    /// The object attached to the window, or a temporary one made for it.
    /// </summary>
    public static CWnd* WndFromHandle(HWND__* p0)
    {
        Window window = Find(p0);
        if (window != null && window.Object == null)
        {
            window.Object = (CWnd*)NativeMemory.Alloc((nuint)sizeof(CWnd));
            window.Object->m_hWnd = p0;
            window.Temporary = true;
        }

        return window == null ? null : window.Object;
    }

    /// <summary>
    /// Attaches the control nIDC of the dialog to the member; an error when there is none.
    /// </summary>
    public static void DDX_Control(CDataExchange* p0, int p1, CWnd* p2)
    {
        Window control = Control(Find(p0->m_pDlgWnd->m_hWnd), p1)
            ?? throw new NotSupportedException($"dialog has no control {p1}");
        control.Object = p2;
        p2->m_hWnd = (HWND__*)control.Handle;
    }

    public static HWND__* GetDlgItem(HWND__* p0, int p1)
    {
        return (HWND__*)(Control(Find(p0), p1)?.Handle ?? 0);
    }

    /// <summary>
    /// Only TCM_GETCURSEL (4875): the selected tab, -1 for none.
    /// </summary>
    public static int SendMessageA(HWND__* p0, uint p1, uint p2, int p3)
    {
        return p1 == 4875u ? Find(p0).Selection : 0;
    }

    /// <summary>
    /// Returns the visibility before. A dialog that becomes visible is painted.
    /// </summary>
    public static int WndShowWindow(CWnd* p0, int p1)
    {
        Window window = Find(p0->m_hWnd);
        bool wasVisible = window.Visible;
        window.Visible = p1 != 0;
        if (window.Visible != wasVisible)
        {
            Console.WriteLine($"{(window.Visible ? "show" : "hide")} {window.Id}");
            if (window.Visible)
            {
                Paint(window);
            }
        }

        return wasVisible ? 1 : 0;
    }

    /// <summary>
    /// Each control's brush colour, as the dialog answers WM_CTLCOLORSTATIC (312) for it.
    /// </summary>
    private static void Paint(Window window)
    {
        string colours = string.Concat(window.Children.Where(c => c.Class == null).Select(c =>
        {
            uint colour = ((Brush)handles[(int)Send(window, 312u, 0u, c.Handle)]).Colour;
            return $" {c.Id}={colour & 255u:x2}{colour >> 8 & 255u:x2}{colour >> 16 & 255u:x2}";
        }));
        if (colours.Length > 0)
        {
            Console.WriteLine($"paint {window.Id}{colours}");
        }
    }

    public static int WndSetWindowPos(CWnd* p0, CWnd* p1, int p2, int p3, int p4, int p5, uint p6)
    {
        Window window = Find(p0->m_hWnd);
        if ((window.X, window.Y, window.Width, window.Height) != (p2, p3, p4, p5))
        {
            (window.X, window.Y, window.Width, window.Height) = (p2, p3, p4, p5);
            Console.WriteLine($"move {window.Id} {p2},{p3} {p4}x{p5}");
        }

        return 1;
    }

    /// <summary>
    /// Returns nonzero when the window was disabled before.
    /// </summary>
    public static int EnableWindow(HWND__* p0, int p1)
    {
        Window window = Find(p0);
        bool wasEnabled = window.Enabled;
        window.Enabled = p1 != 0;
        if (window.Enabled != wasEnabled)
        {
            Console.WriteLine($"{(window.Enabled ? "enable" : "disable")} {window.Parent?.Id} {window.Id}");
        }

        return wasEnabled ? 0 : 1;
    }

    public static int IsWindowEnabled(HWND__* p0)
    {
        return Find(p0).Enabled ? 1 : 0;
    }

    /// <summary>
    /// Inserts a tab; the first tab inserted becomes the selection.
    /// </summary>
    public static int TabCtrlInsertItem(CTabCtrl* p0, uint p1, int p2, sbyte* p3, int p4, int p5)
    {
        Window window = Find(p0->m_hWnd);
        window.Tabs ??= new List<string>();
        int index = Math.Min(p2, window.Tabs.Count);
        window.Tabs.Insert(index, Text(p3));
        if (window.Selection < 0)
        {
            window.Selection = 0;
        }

        Console.WriteLine($"item {index} {window.Tabs[index]}");
        return index;
    }

    public static HMENU__* GetSystemMenu(HWND__* p0, int p1)
    {
        Window window = Find(p0);
        if (window.Menu == null)
        {
            window.Menu = new List<uint>();
            window.MenuHandle = Handle(window.Menu);
        }

        return (HMENU__*)window.MenuHandle;
    }

    public static int AppendMenuA(HMENU__* p0, uint p1, uint p2, sbyte* p3)
    {
        ((List<uint>)handles[(int)p0]).Add(p2);
        Console.WriteLine($"menu {p2} {Text(p3)}");
        return 1;
    }

    public static HBRUSH__* CreateSolidBrush(uint p0)
    {
        return (HBRUSH__*)Handle(new Brush(p0));
    }

    /// <summary>
    /// The system's face brush (F0F0F0) for every control.
    /// </summary>
    public static HBRUSH__* WndOnCtlColor(CWnd* p0, CDC* p1, CWnd* p2, uint p3)
    {
        if (faceBrush == null)
        {
            faceBrush = CreateSolidBrush(15790320u);
        }

        return faceBrush;
    }

    public static HICON__* LoadCursorA(HINSTANCE__* p0, sbyte* p1)
    {
        return (HICON__*)Handle(new Icon((int)p1));
    }

    public static HICON__* SetCursor(HICON__* p0)
    {
        HICON__* previous = cursor;
        cursor = p0;
        Console.WriteLine($"cursor {((Icon)handles[(int)p0]).Id}");
        return previous;
    }

    /// <summary>
    /// A system icon (no instance), or the program's one icon.
    /// </summary>
    public static HICON__* LoadIconA(HINSTANCE__* p0, sbyte* p1)
    {
        if (p0 != null && (int)p1 != Resources.Icon)
        {
            return null;
        }

        return (HICON__*)Handle(new Icon((int)p1));
    }

    public static CWinApp* WinAppConstruct(CWinApp* p0, sbyte* p1)
    {
        return p0;
    }

    /// <summary>
    /// 0: a dialog program posts no WM_QUIT, so there is no other exit code.
    /// </summary>
    public static int WinAppExitInstance(CWinApp* p0)
    {
        return 0;
    }

    public static void WinAppDestruct(CWinApp* p0)
    {
    }

    public static int InitSkinMagicLib(HINSTANCE__* p0, sbyte* p1, sbyte* p2, sbyte* p3)
    {
        Console.WriteLine("skin on");
        return 1;
    }

    public static void ExitSkinMagicLib()
    {
        Console.WriteLine("skin off");
    }
}

/// <summary>
/// A dialog class: the handlers own code gives its objects, as a C++ vtable and message map do.
/// A null handler leaves the base behaviour. OnWndMsg returns 1 with *pResult set for a message it
/// has an entry for, 0 for any other.
/// </summary>
internal sealed unsafe class DialogClass
{
    public DoDataExchangeHandler DoDataExchange;
    public PreTranslateMessageHandler PreTranslateMessage;
    public OnWndMsgHandler OnWndMsg;
}

internal unsafe delegate void DoDataExchangeHandler(CDialog* p, CDataExchange* pDX);

internal unsafe delegate int PreTranslateMessageHandler(CDialog* p, tagMSG* pMsg);

internal unsafe delegate int OnWndMsgHandler(CDialog* p, uint message, nuint wParam, nint lParam, nint* pResult);
