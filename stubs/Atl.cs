// Stand-in for the ATL string code that the native half links in: the ATL types Module names, and
// the CSimpleStringT members it calls (Fork, Reallocate, SetString, CloneData, LoadString and
// AtlGetStringResourceImage) with the default constructor and destructor that own code uses. One string manager serves every string, its blocks taken
// with Module's @new and given back through ReleaseMemory.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using ATL;

namespace ATL
{
    /// <summary>
    /// The 16-byte header before every string's characters. The first four bytes are the manager
    /// slot, unused because one manager serves every string.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal struct CStringData
    {
        [FieldOffset(4)]
        public int nDataLength;
        [FieldOffset(8)]
        public int nAllocLength;
        [FieldOffset(12)]
        public int nRefs;
    }

    internal unsafe struct CSimpleStringA
    {
        public sbyte* m_pszData;
    }

    internal unsafe struct CStringA
    {
        public sbyte* m_pszData;
    }

    internal struct IAtlStringMgr
    {
    }

    /// <summary>
    /// One entry of an RT_STRING block: a length, then that many UTF-16 characters.
    /// </summary>
    internal unsafe struct ATLSTRINGRESOURCEIMAGE
    {
        public ushort nLength;
        public fixed ushort achString[1];
    }
}

internal partial class Module
{
    /// <summary>
    /// The empty string every default-constructed string shares. It starts with two references
    /// and each string holding it adds one, so it is never freed.
    /// </summary>
    private static readonly unsafe CStringData* nilString = NilStringConstruct();

    private static unsafe CStringData* NilStringConstruct()
    {
        CStringData* data = (CStringData*)NativeMemory.AllocZeroed(17u);
        data->nRefs = 2;
        return data;
    }

    /// <summary>
    /// Takes a block for nLength characters and the terminator, with one reference and no text
    /// yet.
    /// </summary>
    private static unsafe CStringData* AllocateStringData(int nLength)
    {
        CStringData* data = (CStringData*)@new((uint)(16 + nLength + 1));
        // A block that cannot be had is reported as E_OUTOFMEMORY.
        if (data == null)
        {
            ThrowOutOfMemory();
        }

        data->nDataLength = 0;
        data->nAllocLength = nLength;
        data->nRefs = 1;
        return data;
    }

    /// <summary>
    /// Drops one reference, and frees the block when it was the last.
    /// </summary>
    private static unsafe void ReleaseStringData(CStringData* data)
    {
        if (Interlocked.Decrement(ref data->nRefs) <= 0)
        {
            ReleaseMemory(data);
        }
    }

    [SpecialName]
    public static unsafe CStringA* StringConstruct(CStringA* p)
    {
        _ = Interlocked.Increment(ref nilString->nRefs);
        p->m_pszData = (sbyte*)((byte*)nilString + 16);
        return p;
    }

    public static unsafe void StringDestruct(CStringA* p)
    {
        ReleaseStringData((CStringData*)(p->m_pszData - 16));
    }

    /// <summary>
    /// Gives the string its own block of at least nLength characters with the text kept. The
    /// shared block loses this string's reference.
    /// </summary>
    public static unsafe void Fork(CSimpleStringA* p, int nLength)
    {
        CStringData* oldData = (CStringData*)(p->m_pszData - 16);
        int oldLength = oldData->nDataLength;
        CStringData* newData = AllocateStringData(nLength);
        // The text and its terminator, cut to the new block's size.
        Buffer.MemoryCopy(p->m_pszData, (byte*)newData + 16, nLength + 1, Math.Min(oldLength, nLength) + 1);
        newData->nDataLength = oldLength;
        ReleaseStringData(oldData);
        p->m_pszData = (sbyte*)((byte*)newData + 16);
    }

    /// <summary>
    /// Grows an unshared block to nLength characters with the text kept.
    /// </summary>
    public static unsafe void Reallocate(CSimpleStringA* p, int nLength)
    {
        CStringData* oldData = (CStringData*)(p->m_pszData - 16);
        CStringData* newData = AllocateStringData(nLength);
        Buffer.MemoryCopy(p->m_pszData, (byte*)newData + 16, nLength + 1, oldData->nDataLength + 1);
        newData->nDataLength = oldData->nDataLength;
        ReleaseMemory(oldData);
        p->m_pszData = (sbyte*)((byte*)newData + 16);
    }

    /// <summary>
    /// One more reference to the block. A locked block (nRefs below zero) belongs to its string
    /// alone, so the new holder gets a copy.
    /// </summary>
    public static unsafe CStringData* CloneData(CStringData* data)
    {
        if (data->nRefs < 0)
        {
            CStringData* copy = AllocateStringData(data->nDataLength);
            Buffer.MemoryCopy((byte*)data + 16, (byte*)copy + 16, data->nDataLength + 1, data->nDataLength + 1);
            copy->nDataLength = data->nDataLength;
            return copy;
        }

        _ = Interlocked.Increment(ref data->nRefs);
        return data;
    }

    /// <summary>
    /// Sets nLength characters from pszSrc. The source may lie inside the string's own block,
    /// which GetBuffer can move, so such a source is found again by its offset.
    /// </summary>
    public static unsafe void SetString(CSimpleStringA* p, sbyte* pszSrc, int nLength)
    {
        CStringData* data = (CStringData*)(p->m_pszData - 16);
        // Length 0 empties the string: it lets go of its block and shares the empty one.
        if (nLength == 0)
        {
            if (data->nDataLength != 0)
            {
                ReleaseStringData(data);
                _ = StringConstruct((CStringA*)p);
            }

            return;
        }

        // Unsigned, so a source before the block gives an offset past any length.
        ulong offset = (ulong)(pszSrc - p->m_pszData);
        int oldLength = data->nDataLength;
        sbyte* buffer = GetBuffer(p, nLength);
        if (offset <= (ulong)oldLength)
        {
            pszSrc = buffer + offset;
        }

        Buffer.MemoryCopy(pszSrc, buffer, nLength, nLength);
        ((CStringData*)(buffer - 16))->nDataLength = nLength;
        buffer[nLength] = 0;
    }

    /// <summary>
    /// Loads the string nID of hInstance's string table, converted from UTF-16 to the ANSI code
    /// page. Returns 0 and leaves the string as it was when there is no such string.
    /// </summary>
    public static unsafe int LoadStringResource(CStringA* p, HINSTANCE__* hInstance, uint nID)
    {
        ATLSTRINGRESOURCEIMAGE* image = GetStringResourceImage(hInstance, nID);
        if (image == null)
        {
            return 0;
        }

        // The first call only measures, the second converts into the buffer.
        int length = WideCharToMultiByte(GetConversionAcp(), 0u, image->achString, image->nLength, null, 0, null, null);
        sbyte* buffer = GetBuffer((CSimpleStringA*)p, length);
        _ = WideCharToMultiByte(GetConversionAcp(), 0u, image->achString, image->nLength, buffer, length, null, null);
        ((CStringData*)(buffer - 16))->nDataLength = length;
        buffer[length] = 0;
        return 1;
    }

    /// <summary>
    /// Finds entry id &amp; 15 in the block hResource. Null when the entry lies past the block's
    /// end or holds an empty string.
    /// </summary>
    public static unsafe ATLSTRINGRESOURCEIMAGE* GetStringResourceImage(HINSTANCE__* hInstance, HRSRC__* hResource, uint id)
    {
        void* global = LoadResource(hInstance, hResource);
        if (global == null)
        {
            return null;
        }

        ATLSTRINGRESOURCEIMAGE* image = (ATLSTRINGRESOURCEIMAGE*)LockResource(global);
        if (image == null)
        {
            return null;
        }

        byte* end = (byte*)image + SizeofResource(hInstance, hResource);
        // Each entry before this one is stepped over: its length word, then its characters.
        for (uint index = id & 15u; index > 0u; index--)
        {
            if ((byte*)image >= end)
            {
                return null;
            }

            image = (ATLSTRINGRESOURCEIMAGE*)((byte*)image + 2 + image->nLength * 2);
        }

        if ((byte*)image >= end || image->nLength == 0)
        {
            return null;
        }

        return image;
    }
}
