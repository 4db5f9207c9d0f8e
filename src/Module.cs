/*
 * Declares the native entry points an MFC dialog application calls: MFC, ATL strings, Win32,
 * registry, CRT and a skinning library. It also holds managed bodies for the application's
 * handlers, and each handler takes the object it acts on as an explicit pointer argument. The data
 * exchange methods bind control IDs to member controls at fixed byte offsets. The main dialog's
 * tab handler calls TabDialogHideDialogs and then shows the selected page, while the banner dialog
 * intercepts Escape, paints with one cached white brush and shows a hand cursor. The CStringA
 * helpers work on a 16-byte header stored just before the characters: GetBuffer calls
 * PrepareWrite2 only when the buffer is shared or too small, and PrepareWrite2 then picks Fork or
 * Reallocate. String resources are found first by module, then by 16-string block, and two helpers
 * move arrays through a CArchive in bounded chunks.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security;
using ATL;
[SuppressUnmanagedCodeSecurity]
internal partial class Module
{
    /// <summary>
    /// One brush handle shared by every banner dialog instance and every control they colour. It
    /// starts null, is created on the first BannerDlgOnCtlColor call, and that same handle is
    /// returned on every later call.
    /// </summary>
    private static unsafe HBRUSH__* bannerBrush;
    /// <summary>
    /// Every extern here is bound to native code through MethodImplOptions.Unmanaged, and
    /// PreserveSig keeps the native signature as declared. Integer results such as BOOL values or
    /// registry status codes therefore come back raw, and callers must test them themselves.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void WinAppOnHelp(CWinApp* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    public static extern unsafe CWinApp* WinAppConstruct(CWinApp* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void WinAppDestruct(CWinApp* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int WinAppExitInstance(CWinApp* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void ExitSkinMagicLib();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe AFX_MODULE_STATE* AfxGetModuleState();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void delete(void* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void DeleteArray(void* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int DialogDoModal(CDialog* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int SetDialogSkin(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int LoadSkinFromResource(HINSTANCE__* p0, sbyte* p1, sbyte* p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int InitSkinMagicLib(HINSTANCE__* p0, sbyte* p1, sbyte* p2, sbyte* p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk001();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int InterlockedExchange(int* p0, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern uint GetACP();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int GetLocaleInfoA(uint p0, uint p1, sbyte* p2, int p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern uint GetThreadLocale();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int GetVersionExA(_OSVERSIONINFOA* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void AfxThrowOleException(int p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void AfxThrowMemoryException();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint SizeofResource(HINSTANCE__* p0, HRSRC__* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void* LockResource(void* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void* LoadResource(HINSTANCE__* p0, HRSRC__* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HRSRC__* FindResourceA(HINSTANCE__* p0, sbyte* p1, sbyte* p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    public static extern unsafe CDialog* DialogConstruct(CDialog* p0, uint p1, CWnd* p2);
    /// <summary>
    /// AboutDlgDestruct and BannerDlgDestruct both end in this base dialog destructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void DialogDestruct(CDialog* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int InterlockedIncrement(int* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int InterlockedDecrement(int* p0);
    /// <summary>
    /// MainDlgOnOK forwards to this with no work of its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void DialogOnOK(CDialog* p0);
    /// <summary>
    /// The @ prefix lets the C# keyword new serve as the method name. Memory from this allocator is
    /// released through delete, which is what ReleaseMemory calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void* @new(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int WritePrivateProfileStringA(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint WndIsDlgButtonChecked(CWnd* p0, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void ButtonDestruct(CButton* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void TabCtrlDestruct(CTabCtrl* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void StaticDestruct(CStatic* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe byte* _mbsstr(byte* p0, byte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int AppendMenuA(HMENU__* p0, uint p1, uint p2, sbyte* p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HMENU__* GetSystemMenu(HWND__* p0, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe CMenu* MenuFromHandle(HMENU__* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int GetWindowRect(HWND__* p0, tagRECT* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int SendMessageA(HWND__* p0, uint p1, uint p2, int p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int WndDestroyWindow(CWnd* p0);
    /// <summary>
    /// A nonzero second argument enables the window and zero disables it. EnableControl passes 1
    /// and DisableControl passes 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int EnableWindow(HWND__* p0, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    public static extern unsafe CWnd* WndConstruct(CWnd* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HICON__* LoadIconA(HINSTANCE__* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int TabCtrlInsertItem(CTabCtrl* p0, uint p1, int p2, sbyte* p3, int p4, int p5);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint strlen(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HINSTANCE__* AfxFindStringResourceHandle(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe IAtlStringMgr* AfxGetStringManager();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int WideCharToMultiByte(uint p0, uint p1, ushort* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int _vscprintf(sbyte* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int vsprintf(sbyte* p0, sbyte* p1, sbyte* p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void* memcpy(void* p0, void* p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void* memmove(void* p0, void* p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void DDX_Control(CDataExchange* p0, int p1, CWnd* p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int DialogPreTranslateMessage(CDialog* p0, tagMSG* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int IsWindowEnabled(HWND__* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HWND__* GetDlgItem(HWND__* p0, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HINSTANCE__* ShellExecuteA(HWND__* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4, int p5);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int WndMessageBox(CWnd* p0, sbyte* p1, sbyte* p2, uint p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void WndCheckDlgButton(CWnd* p0, int p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int strcmp(sbyte* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint GetPrivateProfileStringA(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, uint p4, sbyte* p5);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int WndSetWindowPos(CWnd* p0, CWnd* p1, int p2, int p3, int p4, int p5, uint p6);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int WndShowWindow(CWnd* p0, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int RegQueryValueExA(HKEY__* p0, sbyte* p1, uint* p2, uint* p3, byte* p4, uint* p5);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int RegOpenKeyExA(HKEY__* p0, sbyte* p1, uint p2, uint p3, HKEY__** p4);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void FileDestruct(CFile* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void FileClose(CFile* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe ulong FileGetLength(CFile* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint FileRead(CFile* p0, void* p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    public static extern unsafe CFile* FileConstruct(CFile* p0, sbyte* p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int RegEnumKeyA(HKEY__* p0, uint p1, sbyte* p2, uint p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int FileGetStatus(sbyte* p0, CFileStatus* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint GetWindowsDirectoryA(sbyte* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int atoi(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int RegCloseKey(HKEY__* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint GetTempPathA(uint p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int RegDeleteValueA(HKEY__* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int RegDeleteKeyA(HKEY__* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void FileWrite(CFile* p0, void* p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int ToolTipAddTool(CToolTipCtrl* p0, CWnd* p1, sbyte* p2, tagRECT* p3, uint p4);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    public static extern unsafe CToolTipCtrl* ToolTipConstruct(CToolTipCtrl* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int DialogOnInitDialog(CDialog* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk002();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk003();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk004();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk005();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk006();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk007();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk008();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk009();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk010();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk011();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk012();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk013();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk014();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk015();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk016();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk017();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk018();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk019();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk020();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk021();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk022();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk023();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk024();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk025();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk026();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk027();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk028();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk029();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk030();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk031();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk032();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk033();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk034();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk035();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk036();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk037();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk038();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk039();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk040();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk041();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk042();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk043();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk044();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk045();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk046();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk047();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk048();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk049();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk050();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk051();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk052();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk053();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk054();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk055();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk056();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk057();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk058();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk059();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk060();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk061();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk062();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk063();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk064();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk065();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk066();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk067();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk068();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk069();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk070();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk071();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk072();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk073();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk074();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk075();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk076();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk077();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk078();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk079();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk080();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk081();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk082();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk083();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk084();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk085();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk086();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk087();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk088();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk089();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk090();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk091();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk092();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk093();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk094();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk095();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk096();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk097();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk098();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk099();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk100();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk101();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk102();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk103();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk104();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk105();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk106();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk107();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk108();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk109();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk110();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk111();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void NativeThunk112();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HBRUSH__* CreateSolidBrush(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HBRUSH__* WndOnCtlColor(CWnd* p0, CDC* p1, CWnd* p2, uint p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HICON__* SetCursor(HICON__* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HICON__* LoadCursorA(HINSTANCE__* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int RegSetValueExA(HKEY__* p0, sbyte* p1, uint p2, uint p3, byte* p4, uint p5);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int RegCreateKeyExA(HKEY__* p0, sbyte* p1, uint p2, sbyte* p3, uint p4, uint p5, _SECURITY_ATTRIBUTES* p6, HKEY__** p7, uint* p8);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HWND__* GetActiveWindow();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe CWnd* WndFromHandle(HWND__* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe long _time64(long* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void FileSetStatus(sbyte* p0, CFileStatus* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void* malloc(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void free(void* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int _resetstkoflw();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint WinExec(sbyte* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void PlexFreeDataChain(CPlex* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void* memset(void* p0, int p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void* NewArray(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe CPlex* PlexCreate(CPlex** p0, uint p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint ArchiveReadCount(CArchive* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void ArchiveWriteCount(CArchive* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint ArchiveRead(CArchive* p0, void* p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void ArchiveWrite(CArchive* p0, void* p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern uint _WinMainCRTStartup();
    /// <summary>
    /// The pointer is cast straight to CWinApp* with no offset, so the CWinApp base must begin at
    /// the object's address. Only the base destructor runs here.
    /// </summary>
    public static unsafe void AppDestruct(CAntispyCompleteApp* p)
    {
        WinAppDestruct((CWinApp*)p);
    }
    /// <summary>
    /// The order is fixed: the skin library is shut down first, then the base CWinApp exit runs.
    /// Its result becomes this method's exit code.
    /// </summary>
    public static unsafe int AppExitInstance(CAntispyCompleteApp* p)
    {
        ExitSkinMagicLib();
        return WinAppExitInstance((CWinApp*)p);
    }
    /// <summary>
    /// The body is empty, so nothing is read from or written to the archive for a CObject handled
    /// here.
    /// </summary>
    public static unsafe void ObjectSerialize(CObject* p, CArchive* ar)
    {
    }
    /// <summary>
    /// The direct cast needs the CDialog base to start at offset 0. No members of the about dialog
    /// are torn down here beyond what the base destructor does.
    /// </summary>
    public static unsafe void AboutDlgDestruct(CAboutDlg* p)
    {
        DialogDestruct((CDialog*)p);
    }
    /// <summary>
    /// The about dialog binds no controls, so its data exchange does nothing.
    /// </summary>
    public static unsafe void AboutDlgDoDataExchange(CAboutDlg* p, CDataExchange* pDX)
    {
    }
    /// <summary>
    /// Binds 16 control IDs to members at fixed byte offsets inside the main dialog object. Most
    /// members are 80 bytes apart, so a change to the dialog's layout must update every offset
    /// below it. For example, ID 1003 is bound to the control object that starts at p + 200.
    /// </summary>
    public static unsafe void MainDlgDoDataExchange(CAntispyCompleteDlg* p, CDataExchange* pDX)
    {
        // ID 1 is the standard IDOK button, bound here like any other control.
        DDX_Control(pDX, 1, (CWnd*)((nint)p + 120));
        DDX_Control(pDX, 1003, (CWnd*)((nint)p + 200));
        DDX_Control(pDX, 1012, (CWnd*)((nint)p + 280));
        DDX_Control(pDX, 1013, (CWnd*)((nint)p + 360));
        // The offsets jump from 360 to 680 here, so the 320 bytes in between hold members this
        // method does not bind.
        DDX_Control(pDX, 1029, (CWnd*)((nint)p + 680));
        DDX_Control(pDX, 1079, (CWnd*)((nint)p + 840));
        DDX_Control(pDX, 1080, (CWnd*)((nint)p + 920));
        DDX_Control(pDX, 1081, (CWnd*)((nint)p + 1000));
        DDX_Control(pDX, 1091, (CWnd*)((nint)p + 1080));
        DDX_Control(pDX, 1092, (CWnd*)((nint)p + 1160));
        DDX_Control(pDX, 1093, (CWnd*)((nint)p + 1240));
        DDX_Control(pDX, 1098, (CWnd*)((nint)p + 1320));
        DDX_Control(pDX, 1101, (CWnd*)((nint)p + 1400));
        DDX_Control(pDX, 1150, (CWnd*)((nint)p + 1480));
        // These steps are 84 bytes (1480 to 1564) and then 108 bytes (1564 to 1672), unlike the
        // 80-byte steps above. The members at these offsets are not laid out the same way as the
        // earlier ones.
        DDX_Control(pDX, 1105, (CWnd*)((nint)p + 1564));
        DDX_Control(pDX, 1106, (CWnd*)((nint)p + 1672));
    }
    /// <summary>
    /// Returns the stored icon handle without loading anything, so m_hIcon must already be set when
    /// the dialog asks for its drag icon.
    /// </summary>
    public static unsafe HICON__* MainDlgOnQueryDragIcon(CAntispyCompleteDlg* p)
    {
        return p->m_hIcon;
    }
    /// <summary>
    /// Closes the main dialog through the base OnOK with no work of its own first.
    /// </summary>
    public static unsafe void MainDlgOnOK(CAntispyCompleteDlg* p)
    {
        DialogOnOK((CDialog*)p);
    }
    /// <summary>
    /// Handles a change of tab selection by showing the page that matches the selected index. It
    /// always reports 0 through pResult.
    /// </summary>
    public static unsafe void MainDlgOnSelchangeTab(CAntispyCompleteDlg* p, tagNMHDR* pNMHDR, int* pResult)
    {
        // 4875 is TCM_GETCURSEL (0x130B), which returns the zero-based selected tab or -1 when no
        // tab is selected.
        switch (SendMessageA(p->m_tabCtrl.m_hWnd, 4875u, 0u, 0))
        {
            case 0:
            {
                // Every branch calls TabDialogHideDialogs on the tab dialog before showing a page,
                // so this step must be kept in any new case.
                TabDialogHideDialogs(p->m_pTabDialog);
                // Flag 4 is SWP_NOZORDER, so the page keeps its z-order. The page is placed at
                // (0,0) in its parent's client area at 500 by 290 pixels. Every case uses these
                // same numbers.
                _ = WndSetWindowPos(p->m_pPage0, null, 0, 0, 500, 290, 4u);
                _ = WndShowWindow(p->m_pPage0, 5);
                break;
            }
            case 1:
            {
                TabDialogHideDialogs(p->m_pTabDialog);
                // This case differs from case 0 only in which page pointer is positioned and
                // shown.
                _ = WndSetWindowPos(p->m_pPage1, null, 0, 0, 500, 290, 4u);
                _ = WndShowWindow(p->m_pPage1, 5);
                break;
            }
            case 2:
            {
                TabDialogHideDialogs(p->m_pTabDialog);
                _ = WndSetWindowPos(p->m_pPage2, null, 0, 0, 500, 290, 4u);
                _ = WndShowWindow(p->m_pPage2, 5);
                break;
            }
            case 3:
            {
                TabDialogHideDialogs(p->m_pTabDialog);
                _ = WndSetWindowPos(p->m_pPage3, null, 0, 0, 500, 290, 4u);
                _ = WndShowWindow(p->m_pPage3, 5);
                break;
            }
            case 4:
            {
                TabDialogHideDialogs(p->m_pTabDialog);
                _ = WndSetWindowPos(p->m_pPage4, null, 0, 0, 500, 290, 4u);
                _ = WndShowWindow(p->m_pPage4, 5);
                break;
            }
            // Any index outside 0 to 4, including the -1 returned when nothing is selected, shows
            // page 0. A tab at index 5, for example, would display page 0.
            default:
            {
                TabDialogHideDialogs(p->m_pTabDialog);
                _ = WndSetWindowPos(p->m_pPage0, null, 0, 0, 500, 290, 4u);
                _ = WndShowWindow(p->m_pPage0, 5);
                break;
            }
        }

        *pResult = 0;
    }
    /// <summary>
    /// Enables the window behind an MFC wrapper by its m_hWnd. The wrapper must already be attached
    /// to a window.
    /// </summary>
    public static unsafe void EnableControl(CWnd* p)
    {
        _ = EnableWindow(p->m_hWnd, 1);
    }
    /// <summary>
    /// Disables the window the same way, and has the same requirement that m_hWnd is set.
    /// </summary>
    public static unsafe void DisableControl(CWnd* p)
    {
        _ = EnableWindow(p->m_hWnd, 0);
    }
    /// <summary>
    /// Always returns 3, which is CP_THREAD_ACP, so conversions use the current thread's ANSI code
    /// page rather than a fixed code page.
    /// </summary>
    public static uint GetConversionAcp()
    {
        return 3u;
    }
    /// <summary>
    /// Returns a writable pointer to at least nLength characters. It only calls PrepareWrite2 when
    /// the buffer is shared or too small.
    /// </summary>
    public static unsafe sbyte* GetBuffer(CSimpleStringA* p, int nLength)
    {
        // The CStringData header sits 16 bytes before the characters, so stepping back from
        // m_pszData reaches the counts that belong to this string.
        CStringData* data = (CStringData*)(p->m_pszData - 16);
        // An OR of two ints is negative when either operand is negative. It is negative here when
        // nRefs > 1 or nAllocLength < nLength. Example: nRefs 1, nAllocLength 10, nLength 20 gives
        // 0 | -10, which is negative, so PrepareWrite2 runs. With nLength 8 it gives 0 | 2, which
        // is not negative, so nothing is done.
        if ((1 - data->nRefs | data->nAllocLength - nLength) < 0)
        {
            PrepareWrite2(p, nLength);
        }

        // PrepareWrite2 may move the data to a new block, so m_pszData is read only after it has
        // returned.
        return p->m_pszData;
    }
    /// <summary>
    /// Makes the buffer unshared and big enough for nLength characters. It never shrinks below the
    /// length already stored.
    /// </summary>
    public static unsafe void PrepareWrite2(CSimpleStringA* p, int nLength)
    {
        CStringData* data = (CStringData*)(p->m_pszData - 16);
        // The requested length is raised to the current data length so that Fork or Reallocate
        // cannot cut off existing characters. Example: 30 characters stored and nLength 10 makes
        // nLength 30.
        if (data->nDataLength > nLength)
        {
            nLength = data->nDataLength;
        }

        // A shared buffer always goes to Fork, even when it is large enough. Only an unshared
        // buffer that is too small goes to Reallocate, and an unshared buffer with room is left
        // alone.
        if (data->nRefs > 1)
        {
            Fork(p, nLength);
        } else if (data->nAllocLength < nLength)
        {
            // Growth doubles up to 1024 and then adds 1024 each time. Examples: nAllocLength 100
            // gives 200, and nAllocLength 2000 gives 3024.
            int newLength = data->nAllocLength > 1024 ? data->nAllocLength + 1024 : data->nAllocLength << 1;
            // The growth step may still fall short of a large request. Example: nAllocLength 100
            // with nLength 500 gives 200, which is raised here to 500.
            if (newLength < nLength)
            {
                newLength = nLength;
            }

            Reallocate(p, newLength);
        }
    }
    /// <summary>
    /// -2147024882 is E_OUTOFMEMORY (0x8007000E), so this always takes the memory-exception path in
    /// ThrowHResult.
    /// </summary>
    public static void ThrowOutOfMemory()
    {
        ThrowHResult(-2147024882);
    }
    /// <summary>
    /// Turns an HRESULT into an MFC exception: a memory exception for E_OUTOFMEMORY and an OLE
    /// exception for any other code.
    /// </summary>
    public static void ThrowHResult(int hr)
    {
        if (hr == -2147024882)
        {
            // AfxThrowMemoryException throws and does not return, so an out-of-memory code never
            // reaches the OLE path.
            AfxThrowMemoryException();
        }

        AfxThrowOleException(hr);
    }
    [SpecialName]
    public static unsafe CStringA* StringCopyConstruct(CStringA* p, CStringA* strSrc)
    {
        SimpleStringCopyConstruct((CSimpleStringA*)p, (CSimpleStringA*)strSrc);
        return p;
    }
    [SpecialName]
    public static unsafe CSimpleStringA* SimpleStringCopyConstruct(CSimpleStringA* p, CSimpleStringA* strSrc)
    {
        // No characters are copied here. The new m_pszData points 16 bytes past the block
        // CloneData returns for the source header, keeping the same header-before-data layout.
        CStringData* data = (CStringData*)(strSrc->m_pszData - 16);
        // The new string is given the block CloneData returns for the source header, so both
        // strings follow the same header-before-data layout.
        p->m_pszData = (sbyte*)((byte*)CloneData(data) + 16);
        return p;
    }
    /// <summary>
    /// The base window binds no controls, so this data exchange does nothing.
    /// </summary>
    public static unsafe void WndDoDataExchange(CWnd* p, CDataExchange* pDX)
    {
    }
    /// <summary>
    /// Loads a string in two steps: it first finds the module whose string table holds nID, then
    /// loads from that module through the three-argument overload.
    /// </summary>
    public static unsafe int LoadStringResource(CStringA* p, uint nID)
    {
        HINSTANCE__* instance = AfxFindStringResourceHandle(nID);
        // Returns 0 when no loaded module holds a string with this ID. Otherwise it returns what
        // the load from that module returns.
        if (instance == null)
        {
            return 0;
        }

        return LoadStringResource(p, instance, nID);
    }
    /// <summary>
    /// Finds the string-table block that holds id and passes it to the overload that reads the
    /// image. It returns null when the block is missing.
    /// </summary>
    public static unsafe ATLSTRINGRESOURCEIMAGE* GetStringResourceImage(HINSTANCE__* hInstance, uint id)
    {
        // String tables are stored in blocks of 16, numbered from 1, so the block number is id /
        // 16 + 1. For id 35: 35 >> 4 = 2, plus 1 gives block 3. Both the block number and type 6,
        // which is RT_STRING, are passed as integer resource IDs cast to pointers.
        HRSRC__* resource = FindResourceA(hInstance, (sbyte*)((id >> 4) + 1u), (sbyte*)6);
        if (resource == null)
        {
            return null;
        }

        // This overload receives both the resource handle and the original id, so it can pick the
        // string's position within the 16-entry block.
        return GetStringResourceImage(hInstance, resource, id);
    }
    /// <summary>
    /// Releases memory with the single-argument delete.
    /// </summary>
    public static unsafe void ReleaseMemory(void* p)
    {
        delete(p);
    }
    /// <summary>
    /// The source length is measured here and passed with the pointer to the SetString overload
    /// that takes a length.
    /// </summary>
    public static unsafe void SetString(CSimpleStringA* p, sbyte* pszSrc)
    {
        int length;
        // A null source is treated as an empty string, so the null pointer is passed on with
        // length 0.
        if (pszSrc == null)
        {
            length = 0;
        } else
        {
            length = (int)strlen(pszSrc);
        }

        SetString(p, pszSrc, length);
    }
    /// <summary>
    /// Like AboutDlgDestruct, this relies on the CDialog base starting at offset 0 and runs only
    /// the base destructor.
    /// </summary>
    public static unsafe void BannerDlgDestruct(CBannerDlg* p)
    {
        DialogDestruct((CDialog*)p);
    }
    /// <summary>
    /// The banner dialog binds no controls, so its data exchange does nothing.
    /// </summary>
    public static unsafe void BannerDlgDoDataExchange(CBannerDlg* p, CDataExchange* pDX)
    {
    }
    /// <summary>
    /// Returns 1 to consume a message before it is dispatched. Otherwise it defers to the base
    /// dialog's PreTranslateMessage.
    /// </summary>
    public static unsafe int BannerDlgPreTranslateMessage(CBannerDlg* p, tagMSG* pMsg)
    {
        // 256 is WM_KEYDOWN and 27 is VK_ESCAPE, so only the Escape key going down is examined
        // here.
        if (pMsg->message == 256 && pMsg->wParam == 27)
        {
            // ID 2 is the standard IDCANCEL button. Its handle is looked up fresh on each Escape
            // press.
            HWND__* cancelButton = GetDlgItem(p->m_hWnd, 2);
            // Escape is consumed when the dialog has no cancel button or its cancel button is
            // enabled. If the cancel button exists but is disabled, the key goes on to the base
            // handler instead.
            if (cancelButton == null || IsWindowEnabled(cancelButton) != 0)
            {
                return 1;
            }
        }

        return DialogPreTranslateMessage((CDialog*)p, pMsg);
    }
    /// <summary>
    /// The base colour handler still runs, but its brush is ignored. Every control and the dialog
    /// itself get the shared white brush.
    /// </summary>
    public static unsafe HBRUSH__* BannerDlgOnCtlColor(CBannerDlg* p, CDC* pDC, CWnd* pWnd, uint nCtlColor)
    {
        _ = WndOnCtlColor((CWnd*)p, pDC, pWnd, nCtlColor);
        if (bannerBrush == null)
        {
            // 16777215 is 0xFFFFFF, the COLORREF for red, green and blue all at 255, which is
            // white.
            bannerBrush = CreateSolidBrush(16777215u);
        }

        return bannerBrush;
    }
    /// <summary>
    /// Sets the cursor for every hit test and message without looking at the arguments. It returns
    /// 1 so no further cursor handling takes place.
    /// </summary>
    public static unsafe int BannerDlgOnSetCursor(CBannerDlg* p, CWnd* pWnd, uint nHitTest, uint message)
    {
        // A null instance selects a predefined system cursor, and 32649 is IDC_HAND, so the hand
        // pointer is shown over the whole banner dialog.
        _ = SetCursor(LoadCursorA(null, (sbyte*)32649));
        return 1;
    }
    /// <summary>
    /// Binds 13 control IDs to members 80 bytes apart, from p + 112 to p + 1072, since 112 + 12 ×
    /// 80 = 1072. The IDs are not in numeric order, so each offset goes with the ID written next to
    /// it, not with its position in a sorted list.
    /// </summary>
    public static unsafe void IeDlgDoDataExchange(CIEDLG* p, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1080, (CWnd*)((nint)p + 112));
        DDX_Control(pDX, 1081, (CWnd*)((nint)p + 192));
        DDX_Control(pDX, 1003, (CWnd*)((nint)p + 272));
        DDX_Control(pDX, 1082, (CWnd*)((nint)p + 352));
        DDX_Control(pDX, 1005, (CWnd*)((nint)p + 432));
        DDX_Control(pDX, 1083, (CWnd*)((nint)p + 512));
        DDX_Control(pDX, 1084, (CWnd*)((nint)p + 592));
        DDX_Control(pDX, 1085, (CWnd*)((nint)p + 672));
        DDX_Control(pDX, 1086, (CWnd*)((nint)p + 752));
        DDX_Control(pDX, 1089, (CWnd*)((nint)p + 832));
        // IDs 1089, 1088 and 1087 are bound in descending order to ascending offsets 832, 912 and
        // 992.
        DDX_Control(pDX, 1088, (CWnd*)((nint)p + 912));
        DDX_Control(pDX, 1087, (CWnd*)((nint)p + 992));
        DDX_Control(pDX, 1012, (CWnd*)((nint)p + 1072));
    }
    /// <summary>
    /// Binds 10 control IDs to members 80 bytes apart, from p + 112 to p + 832, since 112 + 9 × 80
    /// = 832.
    /// </summary>
    public static unsafe void MediaDlgDoDataExchange(CMediaDlg* p, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1134, (CWnd*)((nint)p + 112));
        DDX_Control(pDX, 1135, (CWnd*)((nint)p + 192));
        DDX_Control(pDX, 1136, (CWnd*)((nint)p + 272));
        DDX_Control(pDX, 1003, (CWnd*)((nint)p + 352));
        DDX_Control(pDX, 1137, (CWnd*)((nint)p + 432));
        DDX_Control(pDX, 1005, (CWnd*)((nint)p + 512));
        DDX_Control(pDX, 1138, (CWnd*)((nint)p + 592));
        DDX_Control(pDX, 1139, (CWnd*)((nint)p + 672));
        DDX_Control(pDX, 1140, (CWnd*)((nint)p + 752));
        DDX_Control(pDX, 1141, (CWnd*)((nint)p + 832));
    }
    /// <summary>
    /// Binds 12 control IDs to members 80 bytes apart, from p + 112 to p + 992, since 112 + 11 × 80
    /// = 992.
    /// </summary>
    public static unsafe void SecurityDlgDoDataExchange(CSecurityDlg* p, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1105, (CWnd*)((nint)p + 112));
        DDX_Control(pDX, 1106, (CWnd*)((nint)p + 192));
        DDX_Control(pDX, 1107, (CWnd*)((nint)p + 272));
        DDX_Control(pDX, 1003, (CWnd*)((nint)p + 352));
        DDX_Control(pDX, 1108, (CWnd*)((nint)p + 432));
        DDX_Control(pDX, 1005, (CWnd*)((nint)p + 512));
        DDX_Control(pDX, 1109, (CWnd*)((nint)p + 592));
        DDX_Control(pDX, 1110, (CWnd*)((nint)p + 672));
        DDX_Control(pDX, 1111, (CWnd*)((nint)p + 752));
        DDX_Control(pDX, 1112, (CWnd*)((nint)p + 832));
        // ID 1114 goes to offset 912 and ID 1113 to offset 992, so these two are bound out of
        // numeric order.
        DDX_Control(pDX, 1114, (CWnd*)((nint)p + 912));
        DDX_Control(pDX, 1113, (CWnd*)((nint)p + 992));
    }
    /// <summary>
    /// Binds 26 control IDs to members 80 bytes apart, from p + 112 to p + 2112, since 112 + 25 ×
    /// 80 = 2112. IDs such as 1003, 1005 and 1012 also appear in other dialogs, which is allowed
    /// because each dialog binds its own controls.
    /// </summary>
    public static unsafe void ServicesDlgDoDataExchange(CServicesDlg* p, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1115, (CWnd*)((nint)p + 112));
        DDX_Control(pDX, 1116, (CWnd*)((nint)p + 192));
        DDX_Control(pDX, 1117, (CWnd*)((nint)p + 272));
        DDX_Control(pDX, 1003, (CWnd*)((nint)p + 352));
        DDX_Control(pDX, 1118, (CWnd*)((nint)p + 432));
        DDX_Control(pDX, 1005, (CWnd*)((nint)p + 512));
        DDX_Control(pDX, 1119, (CWnd*)((nint)p + 592));
        DDX_Control(pDX, 1120, (CWnd*)((nint)p + 672));
        DDX_Control(pDX, 1121, (CWnd*)((nint)p + 752));
        DDX_Control(pDX, 1122, (CWnd*)((nint)p + 832));
        DDX_Control(pDX, 1016, (CWnd*)((nint)p + 912));
        DDX_Control(pDX, 1123, (CWnd*)((nint)p + 992));
        DDX_Control(pDX, 1012, (CWnd*)((nint)p + 1072));
        DDX_Control(pDX, 1124, (CWnd*)((nint)p + 1152));
        DDX_Control(pDX, 1125, (CWnd*)((nint)p + 1232));
        DDX_Control(pDX, 1126, (CWnd*)((nint)p + 1312));
        DDX_Control(pDX, 1127, (CWnd*)((nint)p + 1392));
        DDX_Control(pDX, 1128, (CWnd*)((nint)p + 1472));
        DDX_Control(pDX, 1129, (CWnd*)((nint)p + 1552));
        DDX_Control(pDX, 1130, (CWnd*)((nint)p + 1632));
        DDX_Control(pDX, 1015, (CWnd*)((nint)p + 1712));
        DDX_Control(pDX, 1131, (CWnd*)((nint)p + 1792));
        DDX_Control(pDX, 1132, (CWnd*)((nint)p + 1872));
        DDX_Control(pDX, 1133, (CWnd*)((nint)p + 1952));
        DDX_Control(pDX, 1013, (CWnd*)((nint)p + 2032));
        DDX_Control(pDX, 1014, (CWnd*)((nint)p + 2112));
    }
    /// <summary>
    /// Binds 27 control IDs. The first 25 take offsets from p + 112 to p + 2032 in 80-byte steps,
    /// and the last two use 2192 and 2112.
    /// </summary>
    public static unsafe void SysDlgDoDataExchange(CSYSDLG* p, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1090, (CWnd*)((nint)p + 112));
        DDX_Control(pDX, 1091, (CWnd*)((nint)p + 192));
        DDX_Control(pDX, 1003, (CWnd*)((nint)p + 272));
        DDX_Control(pDX, 1092, (CWnd*)((nint)p + 352));
        DDX_Control(pDX, 1005, (CWnd*)((nint)p + 432));
        DDX_Control(pDX, 1093, (CWnd*)((nint)p + 512));
        DDX_Control(pDX, 1094, (CWnd*)((nint)p + 592));
        DDX_Control(pDX, 1095, (CWnd*)((nint)p + 672));
        DDX_Control(pDX, 1096, (CWnd*)((nint)p + 752));
        DDX_Control(pDX, 1097, (CWnd*)((nint)p + 832));
        DDX_Control(pDX, 1098, (CWnd*)((nint)p + 912));
        DDX_Control(pDX, 1012, (CWnd*)((nint)p + 992));
        DDX_Control(pDX, 1099, (CWnd*)((nint)p + 1072));
        DDX_Control(pDX, 1100, (CWnd*)((nint)p + 1152));
        DDX_Control(pDX, 1101, (CWnd*)((nint)p + 1232));
        DDX_Control(pDX, 1013, (CWnd*)((nint)p + 1312));
        DDX_Control(pDX, 1014, (CWnd*)((nint)p + 1392));
        DDX_Control(pDX, 1015, (CWnd*)((nint)p + 1472));
        DDX_Control(pDX, 1016, (CWnd*)((nint)p + 1552));
        DDX_Control(pDX, 1102, (CWnd*)((nint)p + 1632));
        DDX_Control(pDX, 1103, (CWnd*)((nint)p + 1712));
        DDX_Control(pDX, 1104, (CWnd*)((nint)p + 1792));
        DDX_Control(pDX, 1151, (CWnd*)((nint)p + 1872));
        DDX_Control(pDX, 1152, (CWnd*)((nint)p + 1952));
        DDX_Control(pDX, 1153, (CWnd*)((nint)p + 2032));
        // ID 1154 binds to offset 2192 and ID 1155 to offset 2112, so the later ID gets the lower
        // offset. Keep this pairing if either member moves.
        DDX_Control(pDX, 1154, (CWnd*)((nint)p + 2192));
        DDX_Control(pDX, 1155, (CWnd*)((nint)p + 2112));
    }
    /// <summary>
    /// The tab dialog binds no controls, so its data exchange does nothing.
    /// </summary>
    public static unsafe void TabDialogDoDataExchange(CTabDialog* p, CDataExchange* pDX)
    {
    }
    /// <summary>
    /// The page is stored in the slot MapValueAt returns for the current count, and only then is
    /// the count incremented. The slot therefore comes from the old count. The method always returns 1.
    /// </summary>
    public static unsafe int TabDialogAddDialog(CTabDialog* p, CDialog* pDialog)
    {
        *MapValueAt(&p->m_dialogs, &p->m_nDialogCount) = pDialog;
        // Example: with two pages already added the count is 2, so the third page goes into the
        // slot for 2 and the count becomes 3.
        p->m_nDialogCount = p->m_nDialogCount + 1;
        return 1;
    }
    public static unsafe void TabDialogDestruct(CTabDialog* p)
    {
        // All teardown of the tab dialog is left to TabDialogTeardown.
        TabDialogTeardown(p);
    }
    /// <summary>
    /// Reads or writes nCount ints as raw bytes through the archive, depending on its mode. An
    /// nCount of 0 moves nothing.
    /// </summary>
    public static unsafe void SerializeIntElements(CArchive* ar, int* pElements, int nCount)
    {
        // Bit 0 of m_nMode is CArchive::load, so a clear bit means the archive is storing.
        bool storing = (ar->m_nMode & 1) == 0;
        uint remaining = (uint)nCount;
        byte* cursor = (byte*)pElements;
        while (remaining > 0u)
        {
            // The chunk is capped at 536870911 (0x1FFFFFFF) so that chunk × 4 stays at most
            // 2147483644. Example: nCount 600000000 is moved as 536870911 elements and then
            // 63129089.
            uint chunk = remaining < 536870911u ? remaining : 536870911u;
            uint bytes = chunk * 4u;
            if (storing)
            {
                ArchiveWrite(ar, cursor, bytes);
            } else
            {
                // The count ArchiveRead returns is discarded. The cursor advances by the requested
                // byte count even if fewer bytes arrived.
                _ = ArchiveRead(ar, cursor, bytes);
            }

            remaining = remaining - chunk;
            // The cursor advances by the bytes just moved, so the next chunk starts right after
            // them in the caller's array.
            cursor = cursor + bytes;
        }
    }
    /// <summary>
    /// Moves the pointer values in the array, not the dialogs they point to, so what is read back
    /// is raw addresses. Like SerializeIntElements, it sends no count of its own.
    /// </summary>
    public static unsafe void SerializeDialogElements(CArchive* ar, CDialog** pElements, int nCount)
    {
        bool storing = (ar->m_nMode & 1) == 0;
        uint remaining = (uint)nCount;
        byte* cursor = (byte*)pElements;
        while (remaining > 0u)
        {
            // With 8-byte pointers the largest chunk is 536870911 × 8 = 4294967288 bytes, which
            // still fits under the uint maximum of 4294967295.
            uint chunk = remaining < 536870911u ? remaining : 536870911u;
            // Each element is moved as one pointer, sizeof(CDialog*) bytes. The caller's array must
            // hold nCount such elements.
            uint bytes = chunk * (uint)sizeof(CDialog*);
            if (storing)
            {
                ArchiveWrite(ar, cursor, bytes);
            } else
            {
                _ = ArchiveRead(ar, cursor, bytes);
            }

            remaining = remaining - chunk;
            cursor = cursor + bytes;
        }
    }
    /// <summary>
    /// This placement form of delete has nothing to free, because the memory belongs to whoever
    /// supplied the place pointer.
    /// </summary>
    public static unsafe void delete(void* p, void* place)
    {
    }
}
