// Stand-in for the Windows, MFC and SkinMagic types that Module names, and for MFC's
// CMap<int, int&, CDialog*, CDialog*>: its operator[] (MapValueAt) and destructor. A handle type
// is an empty struct; a handle is a value that Native hands out and looks up. Fields are only
// those some code reads or writes.
using System.Runtime.InteropServices;

internal struct HWND__
{
}

internal struct HINSTANCE__
{
}

internal struct HICON__
{
}

internal struct HBRUSH__
{
}

internal struct HMENU__
{
}

internal struct HRSRC__
{
}

internal struct HKEY__
{
}

internal unsafe struct CWnd
{
    public HWND__* m_hWnd;
}

internal unsafe struct CDialog
{
    public HWND__* m_hWnd;
}

internal unsafe struct CTabCtrl
{
    public HWND__* m_hWnd;
}

internal struct CWinApp
{
}

internal struct CButton
{
}

internal struct CStatic
{
}

internal struct CMenu
{
}

internal struct CToolTipCtrl
{
}

internal struct CDC
{
}

internal struct CObject
{
}

internal struct CFile
{
}

internal struct CFileStatus
{
}

internal struct CPlex
{
}

internal struct tagRECT
{
}

internal struct _SECURITY_ATTRIBUTES
{
}

internal struct _OSVERSIONINFOA
{
}

internal unsafe struct AFX_MODULE_STATE
{
    public HINSTANCE__* m_hCurrentInstanceHandle;
}

internal unsafe struct CDataExchange
{
    public CWnd* m_pDlgWnd;
}

/// <summary>
/// An archive over a memory block: bit 1 of m_nMode set means loading, and the cursor runs up to
/// the end of the block.
/// </summary>
internal unsafe struct CArchive
{
    public uint m_nMode;
    public byte* m_lpBufCur;
    public byte* m_lpBufMax;
}

internal struct tagMSG
{
    public uint message;
    public nuint wParam;
}

internal struct tagNMHDR
{
    public nuint idFrom;
    public int code;
}

/// <summary>
/// The keys and values, side by side in blocks that grow as entries are added.
/// </summary>
internal unsafe struct CMap
{
    public int* m_pKeys;
    public CDialog** m_pValues;
    public int m_nCount;
    public int m_nAlloc;
}

internal partial class Module
{
    /// <summary>
    /// CMap::operator[]: the value slot for the key, added with a null value when missing.
    /// </summary>
    public static unsafe CDialog** MapValueAt(CMap* p, int* key)
    {
        for (int i = 0; i < p->m_nCount; i++)
        {
            if (p->m_pKeys[i] == *key)
            {
                return &p->m_pValues[i];
            }
        }

        // Full blocks double, starting from ten entries.
        if (p->m_nCount == p->m_nAlloc)
        {
            p->m_nAlloc = p->m_nAlloc == 0 ? 10 : p->m_nAlloc * 2;
            p->m_pKeys = (int*)NativeMemory.Realloc(p->m_pKeys, (nuint)(p->m_nAlloc * sizeof(int)));
            p->m_pValues = (CDialog**)NativeMemory.Realloc(p->m_pValues, (nuint)(p->m_nAlloc * sizeof(CDialog*)));
        }

        p->m_pKeys[p->m_nCount] = *key;
        p->m_pValues[p->m_nCount] = null;
        return &p->m_pValues[p->m_nCount++];
    }

    public static unsafe void MapDestruct(CMap* p)
    {
        NativeMemory.Free(p->m_pKeys);
        NativeMemory.Free(p->m_pValues);
        *p = default;
    }
}
