using System.Runtime.InteropServices;

/// <summary>
/// The application object. Nothing reads or writes a member of its own; it is handed to the base
/// CWinApp code as it is.
/// </summary>
internal struct CAntispyCompleteApp
{
}

/// <summary>
/// The main dialog. DDX binds its controls at fixed offsets from 120 to 1752, so the members that
/// own code reads sit where the control list leaves room: the icon before the first control and
/// the tab dialog and page pointers in the gap before the tab control at 680.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1752)]
internal unsafe struct CAntispyCompleteDlg
{
    [FieldOffset(0)]
    public HWND__* m_hWnd;
    [FieldOffset(112)]
    public HICON__* m_hIcon;
    [FieldOffset(440)]
    public CTabDialog* m_pTabDialog;
    [FieldOffset(448)]
    public CWnd* m_pPage0;
    [FieldOffset(456)]
    public CWnd* m_pPage1;
    [FieldOffset(464)]
    public CWnd* m_pPage2;
    [FieldOffset(472)]
    public CWnd* m_pPage3;
    [FieldOffset(480)]
    public CWnd* m_pPage4;
    [FieldOffset(680)]
    public CTabCtrl m_tabCtrl;
}

/// <summary>
/// The about box binds no controls, so it is the CDialog part alone.
/// </summary>
internal unsafe struct CAboutDlg
{
    public HWND__* m_hWnd;
}

/// <summary>
/// The banner binds no controls, so it is the CDialog part alone.
/// </summary>
internal unsafe struct CBannerDlg
{
    public HWND__* m_hWnd;
}

/// <summary>
/// Holds the pages by their tab index, counted by m_nDialogCount.
/// </summary>
internal unsafe struct CTabDialog
{
    public HWND__* m_hWnd;
    public CMap m_dialogs;
    public int m_nDialogCount;
}

/// <summary>
/// The pages: each is sized to its last DDX offset plus one 80-byte control.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1152)]
internal unsafe struct CIEDLG
{
    public HWND__* m_hWnd;
}

[StructLayout(LayoutKind.Sequential, Size = 912)]
internal unsafe struct CMediaDlg
{
    public HWND__* m_hWnd;
}

[StructLayout(LayoutKind.Sequential, Size = 1072)]
internal unsafe struct CSecurityDlg
{
    public HWND__* m_hWnd;
}

[StructLayout(LayoutKind.Sequential, Size = 2192)]
internal unsafe struct CServicesDlg
{
    public HWND__* m_hWnd;
}

[StructLayout(LayoutKind.Sequential, Size = 2272)]
internal unsafe struct CSYSDLG
{
    public HWND__* m_hWnd;
}
