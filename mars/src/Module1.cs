/*
 * Bridges native networking code to managed callbacks and supplies the low-level helpers that
 * native code runs on. Most methods work on raw pointers to fixed-layout native objects, reading
 * and writing pointer fields as 32-bit ints. Narrow and wide strings keep an inline buffer or a
 * heap pointer at offset 0, the size at 16 and the capacity at 20. Vectors keep first, last and
 * end pointers at 0, 4 and 8, and Allocate and Deallocate pair up to place blocks of 4096 bytes or
 * more on 32-byte boundaries. The callback methods fetch the ICallback_Comm from
 * Runtime2Cs_Comm.Singleton() on each call and copy AutoBuffer contents to and from managed byte
 * arrays. The remaining members handle module load and unload: a reference-counted lock guards the
 * at-exit lists, GCHandle-backed roots hold load error messages, and moduleLoadCount decides which
 * unload path runs bly.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

using CrtImplementationDetails;
using mars;
internal unsafe static partial class Module1
{
    /// <summary>
    /// This field and the six after it, through perAppDomainProgress, each have a Reset method near
    /// the end of the class that sets them back to zero or false.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress vtablesProgress;
    /// <summary>
    /// DomainUnload swaps this to 1 with Interlocked.Exchange, and only the caller that finds 0
    /// goes on to decrement moduleLoadCount and run the exit callbacks. ResetUninitializedFlag
    /// reopens that path.
    /// </summary>
    [FixedAddressValueType]
    internal static int uninitializedFlag;
    [FixedAddressValueType]
    internal static Progress nativeProgress;
    /// <summary>
    /// DomainUnload does nothing while this is 0, whatever uninitializedFlag holds.
    /// ResetUnloadHandlerArmed clears it.
    /// </summary>
    [FixedAddressValueType]
    internal static int unloadHandlerArmed;
    [FixedAddressValueType]
    internal static Progress perProcessProgress;
    [FixedAddressValueType]
    internal static bool isDefaultDomain;
    [FixedAddressValueType]
    internal static Progress perAppDomainProgress;
    /// <summary>
    /// Stored in encoded form, like __onexitbegin_app_domain. _initatexit_app_domain points both at
    /// the same new 128-byte block, so the list starts with no entries.
    /// </summary>
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Raw value of a GCHandle. GetLockHandleValue rebuilds the handle with GCHandle.FromIntPtr,
    /// and null means no handle is held. SetLockObject clears it before storing a new object.
    /// </summary>
    [FixedAddressValueType]
    internal static void* lockHandle;
    /// <summary>
    /// Counts AddLockReference calls not yet matched by RemoveLockReference. AddLockReference
    /// resets it to 0 when it creates a new lock object, and the object is cleared when the count
    /// falls back to zero.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockRefCount;
    /// <summary>
    /// Capacity of the app-domain exit list counted in 4-byte entries, not bytes. The first
    /// 128-byte block holds 32 entries.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Shifting the count left by one turns 2-byte chars into bytes, so 5 chars move 10 bytes.
    /// memmove allows the source and destination to overlap.
    /// </summary>
    internal static char* wmemmove(char* _S1, char* _S2, uint _N) => (char*)memmove(_S1, _S2, _N << 1);

    internal static void DestroyExceptionPtr(std.exception_ptr* p) => __ExceptionPtrDestroy(p);

    [SpecialName]
    internal static std.exception_ptr* AssignExceptionPtr(std.exception_ptr* p, std.exception_ptr* _Rhs)
    {
        // The copy is made by __ExceptionPtrCopy into p, and p is returned so that assignments can
        // chain.
        __ExceptionPtrCopy(p, _Rhs);
        return p;
    }

    /// <summary>
    /// Placement form. No memory is obtained and the caller's address comes back unchanged, so the
    /// two-argument delete below has nothing to release.
    /// </summary>
    internal static void* @new(uint _Size, void* _Where) => _Where;

    internal static void delete(void* A_0, void* A_1)
    {
    }

    /// <summary>
    /// Unlike wmemmove, a zero count returns _First1 without calling memmove. Any other count is
    /// doubled into a byte length, so 3 chars move 6 bytes.
    /// </summary>
    internal static char* MoveWideChars(char* _First1, char* _First2, uint _Count)
    {
        char* result;
        if (_Count == 0U)
        {
            result = _First1;
        }
        else
        {
            result = (char*)memmove(_First1, _First2, _Count << 1);
        }
        return result;
    }

    internal static void AssignWideChar(char* _Left, char* _Right) => *(ushort*)(_Left) = *(ushort*)(_Right);

    /// <summary>
    /// Scans to the first zero byte. "abc" followed by a zero gives 3, and a string whose first
    /// byte is zero gives 0 without entering the loop. _First must be non-null and zero-terminated.
    /// </summary>
    internal static uint GetCStringLength(sbyte* _First)
    {
        sbyte* end;
        uint result;
        if (*_First == 0)
        {
            result = 0U;
        }
        else
        {
            end = _First;
            do
            {
                end++;
            }
            while (*end != 0);
            // Pointer subtraction on sbyte* counts bytes, so this is the number of chars before
            // the terminator, and the terminator itself is not counted.
            result = (uint)(end - _First);
        }
        return result;
    }

    /// <summary>
    /// Byte-sized counterpart of MoveWideChars. A zero count skips memmove, and any other count is
    /// already a byte length, so it is passed unchanged.
    /// </summary>
    internal static sbyte* MoveChars(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        sbyte* result;
        if (_Count == 0U)
        {
            result = _First1;
        }
        else
        {
            result = (sbyte*)memmove(_First1, _First2, _Count);
        }
        return result;
    }

    internal static void AssignChar(sbyte* _Left, sbyte* _Right) => *_Left = *_Right;

    internal static void OrphanContainerIterators(std._Container_base0* p)
    {
    }

    internal static void AdoptIterator(std._Iterator_base0* p, void* A_0)
    {
    }

    /// <summary>
    /// Nothing is copied from A_0. The first int of p is set to 0, and p is returned for chaining.
    /// </summary>
    [SpecialName]
    internal static std._Container_base12* AssignContainerBase12(std._Container_base12* p, std._Container_base12* A_0)
    {
        *(int*)p = 0;
        return p;
    }

    /// <summary>
    /// With a non-null parent, the parent's first int is copied into the iterator's first int. A
    /// null parent leaves the iterator as it was.
    /// </summary>
    internal static void AdoptIteratorParent(std._Iterator_base12* p, std._Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *(int*)p = *(int*)_Parent;
        }
    }

    internal static void* Allocate(uint _Count, uint _Sz, [MarshalAs(UnmanagedType.U1)] bool _Try_aligned_allocation)
    {
        void* result;
        if (_Count == 0U)
        {
            result = null;
        }
        else
        {
            // Dividing the limit instead of multiplying keeps the test itself from overflowing.
            // With _Sz 24, any count above 178956970 fails. _Sz must be nonzero because it is the
            // divisor.
            if (uint.MaxValue / _Sz < _Count)
            {
                ThrowBadArrayNewLength();
            }
            uint bytes = _Count * _Sz;
            if (_Try_aligned_allocation && bytes >= 4096U)
            {
                // The 35 extra bytes leave room for up to 31 bytes of padding to reach a 32-byte
                // boundary, plus the 4-byte slot that keeps the original address. If adding 35
                // wraps around, blockSize is not greater than bytes and the request fails.
                uint blockSize = bytes + 35U;
                if (blockSize <= bytes)
                {
                    ThrowBadArrayNewLength();
                }
                uint raw = (uint)@new(blockSize);
                if (raw == 0U)
                {
                    _invalid_parameter_noinfo_noreturn();
                }
                // Worked example: raw 0x1004 plus 35 is 0x1027, and masking with ~31 gives 0x1020,
                // 28 bytes past raw. The 4 bytes just below 0x1020 then receive 0x1004 so that
                // Deallocate can recover the block start.
                uint aligned = raw + 35U & ~31U;
                *(int*)(aligned - 4) = (int)raw;
                result = (void*)aligned;
            }
            else
            {
                // Requests below 4096 bytes, or with alignment turned off, are used exactly as
                // @new returns them, with no hidden header.
                void* block = @new(bytes);
                if (block == null)
                {
                    _invalid_parameter_noinfo_noreturn();
                }
                result = block;
            }
        }
        return result;
    }

    /// <summary>
    /// _Count and _Sz must match the Allocate call, because the same 4096-byte test decides whether
    /// _Ptr is an adjusted address. For large blocks the stored original address is read from the 4
    /// bytes before _Ptr. _Ptr must be 32-byte aligned, and the gap back to the original must lie
    /// between 4 and 35 bytes, the only gaps Allocate can produce. In the Allocate example the gap
    /// is 28.
    /// </summary>
    internal static void Deallocate(void* _Ptr, uint _Count, uint _Sz)
    {
        if (_Count > uint.MaxValue / _Sz)
        {
            _invalid_parameter_noinfo_noreturn();
        }
        if (_Count * _Sz >= 4096U)
        {
            if (((nint)_Ptr & 31) != 0)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            uint raw = (uint)(*(int*)((nint)_Ptr - 4));
            if (raw >= (nuint)_Ptr)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            uint gap = (uint)((nint)_Ptr - raw);
            if (gap < 4U)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            if (gap > 35U)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            // From here _Ptr is the address @new returned, which is what delete receives. Small
            // blocks reach delete unchanged.
            _Ptr = (void*)raw;
        }
        delete(_Ptr);
    }

    [SpecialName]
    internal static std.cw* AssignCw(std.cw* p, std.cw* A_0) => p;

    internal static TypeSafeFormat* ConstructTypeSafeFormat(TypeSafeFormat* p) => p;

    internal static XLoggerTag* ConstructXLoggerTag(XLoggerTag* p) => p;

    internal static XLoggerInfoNull* ConstructXLoggerInfoNull(XLoggerInfoNull* p) => p;

    [SpecialName]
    internal static std.dj* AssignDj(std.dj* p, std.dj* A_0) => p;

    /// <summary>
    /// The first int of p receives the name pointer itself, so the characters are not copied and
    /// must outlive the object.
    /// </summary>
    internal static mars_boost.core.typeinfo* ConstructTypeInfo(mars_boost.core.typeinfo* p, sbyte* name)
    {
        *(int*)p = (int)name;
        return p;
    }

    internal static mars_boost.any* ConstructAny(mars_boost.any* p)
    {
        *(int*)p = 0;
        return p;
    }

    internal static mars_boost.detail.shared_count* ConstructSharedCount(mars_boost.detail.shared_count* p)
    {
        *(int*)p = 0;
        return p;
    }

    /// <summary>
    /// The counted object's pointer sits in the first int. After ConstructSharedCount it is null,
    /// and ReleaseCountedBase is then skipped.
    /// </summary>
    internal static void DestroySharedCount(mars_boost.detail.shared_count* p)
    {
        mars_boost.detail.sp_counted_base* pi = (mars_boost.detail.sp_counted_base*)(*(int*)p);
        if (pi != null)
        {
            ReleaseCountedBase(pi);
        }
    }

    /// <summary>
    /// Only the pointer words are swapped through a temporary, so no reference count changes and
    /// neither side is released.
    /// </summary>
    internal static void SwapSharedCount(mars_boost.detail.shared_count* p, mars_boost.detail.shared_count* r)
    {
        mars_boost.detail.sp_counted_base* pi = (mars_boost.detail.sp_counted_base*)(*(int*)r);
        *(int*)r = *(int*)p;
        *(int*)p = (int)pi;
    }

    internal static void IgnoreSpPointers(mars_boost.detail.sp_any_pointer A_0, mars_boost.detail.sp_any_pointer A_1, mars_boost.detail.sp_any_pointer A_2)
    {
    }

    /// <summary>
    /// Zeroes bytes 0 through 11: an 8-byte value at offset 0 and a 4-byte value at offset 8.
    /// </summary>
    internal static MessageQueue.MessageHandler_t* ConstructMessageHandler(MessageQueue.MessageHandler_t* p)
    {
        *(long*)p = 0L;
        *(int*)((nint)p + 8) = 0;
        return p;
    }

    /// <summary>
    /// Zeroes a long at offset 0 and ints at 8 and 16. Bytes 12 to 15 are not written.
    /// </summary>
    internal static MessageQueue.MessagePost_t* ConstructMessagePost(MessageQueue.MessagePost_t* p)
    {
        *(long*)p = 0L;
        *(int*)((nint)p + 8) = 0;
        *(int*)((nint)p + 16) = 0;
        return p;
    }

    /// <summary>
    /// The first int is set to 2 and the longs at 8 and 16 to zero. Bytes 4 to 7 are left as they
    /// were.
    /// </summary>
    internal static MessageQueue.MessageTiming* ConstructMessageTiming(MessageQueue.MessageTiming* p)
    {
        *(int*)p = 2;
        *(long*)((nint)p + 8) = 0L;
        *(long*)((nint)p + 16) = 0L;
        return p;
    }

    internal static mars_boost.none_t* ConstructNone(mars_boost.none_t* p, mars_boost.none_t.init_tag A_0) => p;

    /// <summary>
    /// Writes 1 into the first byte, the same value MoveScopeGuard leaves behind in its source.
    /// </summary>
    internal static void DismissScopeGuard(mars_boost.multi_index.detail.scope_guard_impl_base* p) => *(sbyte*)p = 1;

    /// <summary>
    /// The destination takes the source's flag, then the source is set to 1 as DismissScopeGuard
    /// would set it. If the source had not been dismissed, only the destination still holds the
    /// unset state after the move.
    /// </summary>
    [SpecialName]
    internal static mars_boost.multi_index.detail.scope_guard_impl_base* MoveScopeGuard(mars_boost.multi_index.detail.scope_guard_impl_base* p, mars_boost.multi_index.detail.scope_guard_impl_base* other)
    {
        *(sbyte*)p = *(sbyte*)other;
        *(sbyte*)other = 1;
        return p;
    }

    internal static void DoNothing()
    {
    }

    /// <summary>
    /// Only the storage address is kept, in the first int. Nothing is copied at construction.
    /// </summary>
    internal static mars_boost.detail.variant.copy_into* ConstructCopyInto(mars_boost.detail.variant.copy_into* p, void* storage)
    {
        *(int*)p = (int)storage;
        return p;
    }

    /// <summary>
    /// The counted pointer is read from offset 4 rather than 0. Release is skipped when it is null.
    /// </summary>
    internal static void ReleaseEe(mars_boost.ee* p)
    {
        mars_boost.detail.sp_counted_base* pi = (mars_boost.detail.sp_counted_base*)(*(int*)((nint)p + 4));
        if (pi != null)
        {
            ReleaseCountedBase(pi);
        }
    }

    /// <summary>
    /// Always returns false and leaves _host and _proxy_info unwritten.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetProxyInfo(mars.app.Callback* p, std.@string* _host, mars.comm.ProxyInfo* _proxy_info) => false;

    /// <summary>
    /// Fills outArray with one element per managed string. ClearStringVector runs before inArray is
    /// read, and ResizeStringVector is passed the length. Each string is then written to the
    /// 24-byte slot at index i, counted from the first pointer, so ResizeStringVector must leave at
    /// least inArray.Length elements in place. A null inArray throws NullReferenceException at
    /// Length, after ClearStringVector has already run.
    /// </summary>
    internal static void _FillStdStrArray(std.string_vector* outArray, string[] inArray)
    {
        ClearStringVector(outArray);
        ResizeStringVector(outArray, (uint)inArray.Length);
        for (uint i = 0U; i < (uint)inArray.Length; i += 1U)
        {
            string text = inArray[(int)i];
            // With i equal to 2 the target string starts at first + 48. The first pointer is read
            // again on each pass, after ResizeStringVector has run.
            AssignManagedString(*(int*)outArray + (int)(i * 24U), text);
        }
    }

    /// <summary>
    /// Moving last back to first makes the size zero while first and end, and so the allocation and
    /// capacity, stay as they are.
    /// </summary>
    internal static void ClearUShortVector(std.ushort_vector* p) => *(int*)((nint)p + 4) = *(int*)p;

    /// <summary>
    /// There is no range check. Position 3 gives first + 6 bytes whatever the current size.
    /// </summary>
    internal static ushort* GetUShortVectorItem(std.ushort_vector* p, uint _Pos) => (ushort*)unchecked((int)(_Pos * 2U) + *(int*)p);

    internal static void DestroyUShortVector(std.ushort_vector* p) => TidyUShortVector(p);

    /// <summary>
    /// First, last and end at offsets 0, 4 and 8 all start at zero. TidyUShortVector treats a zero
    /// first pointer as having nothing to free.
    /// </summary>
    internal static std.ushort_vector* ConstructUShortVector(std.ushort_vector* p)
    {
        *(int*)p = 0;
        *(int*)((nint)p + 4) = 0;
        *(int*)((nint)p + 8) = 0;
        return p;
    }

    /// <summary>
    /// Reads back the pointer that ConstructEq stored in the first int.
    /// </summary>
    internal static mars_boost.signals2.detail.foreign_weak_ptr_impl_base* GetForeignWeakPtrImpl(mars_boost.eq* p) => (mars_boost.signals2.detail.foreign_weak_ptr_impl_base*)(*(int*)p);

    internal static mars_boost.eq* ConstructEq(mars_boost.eq* r, mars_boost.signals2.detail.foreign_weak_ptr_impl_base* p)
    {
        *(int*)r = (int)p;
        return r;
    }

    internal static mars_boost.fw* ConstructFw(mars_boost.fw* p) => p;

    internal static mars_boost.fx* ConstructFx(mars_boost.fx* p) => p;

    internal static mars_boost.fy* ConstructFy(mars_boost.fy* p) => p;

    internal static mars_boost.fz* ConstructFz(mars_boost.fz* p) => p;

    internal static mars_boost.ga* ConstructGa(mars_boost.ga* p) => p;

    internal static mars_boost.gb* ConstructGb(mars_boost.gb* p) => p;

    internal static mars_boost.gc* ConstructGc(mars_boost.gc* p) => p;

    internal static mars_boost.gd* ConstructGd(mars_boost.gd* p) => p;

    internal static mars_boost.ge* ConstructGe(mars_boost.ge* p) => p;

    internal static void DestroyWStringVector(std.wstring_vector* p) => TidyWStringVector(p);

    internal static std.wstring_vector* ConstructWStringVector(std.wstring_vector* p)
    {
        *(int*)p = 0;
        *(int*)((nint)p + 4) = 0;
        *(int*)((nint)p + 8) = 0;
        return p;
    }

    /// <summary>
    /// Elements are 24 bytes apart, so position 2 is first + 48. There is no range check.
    /// </summary>
    internal static std.@string* GetStringVectorItem(std.string_vector* p, uint _Pos) => (std.@string*)unchecked((int)(_Pos * 24U) + *(int*)p);

    internal static void DestroyStringVector(std.string_vector* p) => TidyStringVector(p);

    internal static std.string_vector* ConstructStringVector(std.string_vector* p)
    {
        *(int*)p = 0;
        *(int*)((nint)p + 4) = 0;
        *(int*)((nint)p + 8) = 0;
        return p;
    }

    /// <summary>
    /// The size is the int at offset 16, counted in chars without the terminator.
    /// </summary>
    internal static uint GetStringSize(std.@string* p) => (uint)(*(int*)((nint)p + 16));

    internal static std.hi* ConstructCharAllocator(std.hi* p) => p;

    internal static void DestroyHu(std.hu* p)
    {
    }

    internal static void DestroyHv(std.hv* p)
    {
    }

    internal static void DestroyHy(std.hy* p)
    {
    }

    internal static void DestroyHz(std.hz* p)
    {
    }

    internal static void DestroyIc(std.ic* p)
    {
    }

    internal static void DestroyIe(std.ie* p)
    {
    }

    /// <summary>
    /// The three pointer slots of std.ig are at offsets 0, 4 and 8. This returns the one at 8, and
    /// GetIgMyLast and GetIgMyFirst return those at 4 and 0.
    /// </summary>
    internal static std.wstring** GetIgMyEnd(std.ig* p) => (std.wstring**)((nint)p + 8);

    internal static std.wstring** GetIgMyLast(std.ig* p) => (std.wstring**)((nint)p + 4);

    internal static std.wstring** GetIgMyFirst(std.ig* p) => (std.wstring**)p;

    internal static std.ih* GetIgAllocator(std.ig* p) => (std.ih*)p;

    internal static void DestroyIg(std.ig* p)
    {
    }

    /// <summary>
    /// All three pointer slots start at zero.
    /// </summary>
    internal static std.ig* ConstructIg(std.ig* p)
    {
        *(int*)p = 0;
        *(int*)((nint)p + 4) = 0;
        *(int*)((nint)p + 8) = 0;
        return p;
    }

    /// <summary>
    /// Returns r and ignores p.
    /// </summary>
    internal static std.ij* SelectIjAllocator(std.ij* p, std.ij* r, std._Nil A_0) => r;

    internal static ushort** GetIlMyLast(std.il* p) => (ushort**)((nint)p + 4);

    internal static ushort** GetIlMyFirst(std.il* p) => (ushort**)p;

    internal static std.ij* GetIlAllocator(std.il* p) => (std.ij*)p;

    internal static std.ij* GetIlAllocatorConst(std.il* p) => (std.ij*)p;

    internal static void DestroyIl(std.il* p)
    {
    }

    internal static std.il* ConstructIl(std.il* p)
    {
        *(int*)p = 0;
        *(int*)((nint)p + 4) = 0;
        *(int*)((nint)p + 8) = 0;
        return p;
    }

    /// <summary>
    /// Frees only when first is non-null. The count passed to Deallocate is the capacity, (end -
    /// first) &gt;&gt; 1, rather than the size, so Deallocate makes the same 4096-byte decision it
    /// would make for the whole block. First 0x2000 and end 0x2040 give 32 elements. The three
    /// pointers are then zeroed, so a second call finds nothing to free.
    /// </summary>
    internal static void TidyUShortVector(std.ushort_vector* p)
    {
        ushort* first = (ushort*)(*(int*)p);
        if (first != null)
        {
            Deallocate(first, (uint)((*(int*)((nint)p + 8) - (int)first) >> 1), 2U);
            *(int*)p = 0;
            *(int*)((nint)p + 4) = 0;
            *(int*)((nint)p + 8) = 0;
        }
    }

    internal static void DestroyUShortRange(std.ushort_vector* p, ushort* _First, ushort* _Last)
    {
    }

    /// <summary>
    /// Moves last back by 2 bytes per element, so popping 3 subtracts 6. _Count must not exceed the
    /// current size.
    /// </summary>
    internal static void PopUShorts(std.ushort_vector* p, uint _Count) => *(int*)((nint)p + 4) = *(int*)((nint)p + 4) + unchecked((int)_Count) * -2;

    /// <summary>
    /// Byte span from first to last, halved: a 20-byte span holds 10 elements.
    /// </summary>
    internal static uint GetUShortVectorSize(std.ushort_vector* p) => unchecked((uint)(*(int*)((nint)p + 4) - *(int*)p) >> 1);

    /// <summary>
    /// The iterator holds only the raw pointer, copied from last.
    /// </summary>
    internal static std.bm* GetUShortVectorEnd(std.ushort_vector* p, std.bm* r)
    {
        *(int*)r = *(int*)((nint)p + 4);
        return r;
    }

    internal static std.bm* GetUShortVectorBegin(std.ushort_vector* p, std.bm* r)
    {
        *(int*)r = *(int*)p;
        return r;
    }

    internal static void DestroyIy(mars_boost.iy* p)
    {
    }

    internal static std.@string** GetJqMyLast(std.jq* p) => (std.@string**)((nint)p + 4);

    internal static std.@string** GetJqMyLastConst(std.jq* p) => (std.@string**)((nint)p + 4);

    internal static std.@string** GetJqMyFirst(std.jq* p) => (std.@string**)p;

    internal static std.@string** GetJqMyFirstConst(std.jq* p) => (std.@string**)p;

    internal static std.jr* GetJqAllocator(std.jq* p) => (std.jr*)p;

    internal static void DestroyJq(std.jq* p)
    {
    }

    internal static std.jq* ConstructJq(std.jq* p)
    {
        *(int*)p = 0;
        *(int*)((nint)p + 4) = 0;
        *(int*)((nint)p + 8) = 0;
        return p;
    }

    internal static void DestroyWStringRange(std.wstring_vector* p, std.wstring* A_0, std.wstring* A_1)
    {
    }

    /// <summary>
    /// True only when first &lt;= _Ptr &lt; last. The end address itself and any spare capacity
    /// beyond last count as outside.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool WStringVectorContains(std.wstring_vector* p, std.wstring* _Ptr)
    {
        byte result;
        if ((nuint)_Ptr < (uint)(*(int*)((nint)p + 4)) && (uint)(*(int*)p) <= (nuint)_Ptr)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result != 0;
    }

    /// <summary>
    /// The byte span from first to last divided by 24: a 72-byte span holds 3 strings.
    /// </summary>
    internal static uint GetStringVectorSize(std.string_vector* p) => unchecked((uint)((*(int*)((nint)p + 4) - *(int*)p) / 24));

    internal static void DestroyIcBxty(std.ic._Bxty* p)
    {
    }

    internal static void DestroyIeBxty(std.ie._Bxty* p)
    {
    }

    internal static std.jt* SelectJtAllocator(std.jt* p, std.jt* r, std._Nil A_0) => r;

    /// <summary>
    /// In std.hv the int at offset 20 is returned here and the one at 16 by GetHvSize.
    /// </summary>
    internal static uint* GetHvReserved(std.hv* p) => (uint*)((nint)p + 20);

    internal static uint* GetHvSize(std.hv* p) => (uint*)((nint)p + 16);

    internal static uint* GetHvSizeConst(std.hv* p) => (uint*)((nint)p + 16);

    internal static std.jt* GetHvAllocator(std.hv* p) => (std.jt*)p;

    internal static std.jt* GetHvAllocatorConst(std.hv* p) => (std.jt*)p;

    /// <summary>
    /// The length is counted up to the first zero byte, as GetCStringLength does, and passed to
    /// AssignStringRange. _Ptr must be non-null and zero-terminated.
    /// </summary>
    internal static std.@string* AssignCString(std.@string* p, sbyte* _Ptr)
    {
        sbyte* end;
        uint length;
        if (*_Ptr == 0)
        {
            length = 0U;
        }
        else
        {
            end = _Ptr;
            do
            {
                end++;
            }
            while (*end != 0);
            length = (uint)(end - _Ptr);
        }
        return AssignStringRange(p, _Ptr, length);
    }

    /// <summary>
    /// Moves a narrow string. Offset 0 holds either the inline buffer or the heap pointer, with the
    /// size at 16 and the capacity at 20. A capacity below 16 means the text is inline, and size +
    /// 1 bytes are copied so the terminator comes along. Otherwise the heap pointer is taken and
    /// the source's slot zeroed, so only p refers to the block. Size and capacity are copied in
    /// both cases before TidyString is applied to the source.
    /// </summary>
    internal static void MoveStringStorage(std.@string* p, std.@string* _Right)
    {
        if (*(int*)((nint)_Right + 20) < 16U)
        {
            uint bytes = unchecked((uint)(*(int*)((nint)_Right + 16) + 1));
            if (bytes != 0U)
            {
                memmove(p, (void*)_Right, bytes);
            }
        }
        else
        {
            if (p != null)
            {
                *(int*)p = *(int*)_Right;
            }
            *(int*)_Right = 0;
        }
        *(int*)((nint)p + 16) = *(int*)((nint)_Right + 16);
        *(int*)((nint)p + 20) = *(int*)((nint)_Right + 20);
        TidyString(_Right, false, 0U);
    }

    internal static std.ih* GetJzAllocator(std.jz* p) => (std.ih*)p;

    /// <summary>
    /// Elements are 24 bytes, matching AllocateWStrings, so Deallocate applies the same size test
    /// as at allocation.
    /// </summary>
    internal static void DeallocateWStrings(std.ih* p, std.wstring* _Ptr, uint _Count) => Deallocate(_Ptr, _Count, 24U);

    internal static std.wstring** GetIgMyLastConst(std.ig* p) => (std.wstring**)((nint)p + 4);

    internal static std.wstring** GetIgMyFirstConst(std.ig* p) => (std.wstring**)p;

    internal static std.ka* GetIgValue(std.ig* p) => (std.ka*)p;

    internal static std.ij* GetKbAllocator(std.kb* p) => (std.ij*)p;

    internal static std.ij* GetKbAllocatorConst(std.kb* p) => (std.ij*)p;

    /// <summary>
    /// Only the element pointer is kept. _Pvector is not read.
    /// </summary>
    internal static std.bm* ConstructUShortIterator(std.bm* p, ushort* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)p = (int)_Parg;
        return p;
    }

    internal static std.kd* CopyKd(std.kd* p, std.kd* _Al) => p;

    internal static void DeallocateUShorts(std.ij* p, ushort* _Ptr, uint _Count) => Deallocate(_Ptr, _Count, 2U);

    internal static ushort* AllocateUShorts(std.ij* p, uint _Count) => (ushort*)Allocate(_Count, 2U, true);

    internal static ushort** GetIlMyEnd(std.il* p) => (ushort**)((nint)p + 8);

    internal static ushort** GetIlMyLastConst(std.il* p) => (ushort**)((nint)p + 4);

    internal static ushort** GetIlMyFirstConst(std.il* p) => (ushort**)p;

    internal static std.ke* GetIlValue(std.il* p) => (std.ke*)p;

    internal static std.ke* GetIlValueConst(std.il* p) => (std.ke*)p;

    /// <summary>
    /// Grows by half the current capacity. Capacity 10 gives 15, so a request for 12 returns 15 and
    /// a request for 20 returns 20. When capacity plus half would exceed 2147483647, geometric is
    /// set to 0 and the requested count is returned instead.
    /// </summary>
    internal static uint CalculateUShortGrowth(std.ushort_vector* p, uint _Count)
    {
        // Capacity in elements is the byte span from first to end shifted right by one, because
        // each element is 2 bytes.
        uint oldCapacity = unchecked((uint)(*(int*)((nint)p + 8) - *(int*)p >> 1));
        uint half = oldCapacity >> 1;
        uint geometric;
        // Written as limit minus half compared with oldCapacity, so the test itself cannot
        // overflow.
        if (2147483647U - half < oldCapacity)
        {
            geometric = 0U;
        }
        else
        {
            geometric = half + oldCapacity;
        }
        uint result;
        if (geometric >= _Count)
        {
            result = geometric;
        }
        else
        {
            result = _Count;
        }
        return result;
    }

    internal static uint GetUShortVectorMaxSize(std.ushort_vector* p) => 2147483647U;

    /// <summary>
    /// Room left before growth is needed: end minus last in bytes, halved.
    /// </summary>
    internal static uint GetUShortVectorUnusedCapacity(std.ushort_vector* p) => unchecked((uint)(*(int*)((nint)p + 8) - *(int*)((nint)p + 4) >> 1));

    internal static std.jr* GetKwAllocator(std.kw* p) => (std.jr*)p;

    internal static void DeallocateStrings(std.jr* p, std.@string* _Ptr, uint _Count) => Deallocate(_Ptr, _Count, 24U);

    internal static std.@string** GetJqMyEnd(std.jq* p) => (std.@string**)((nint)p + 8);

    internal static std.kx* GetJqValue(std.jq* p) => (std.kx*)p;

    internal static std.kx* GetJqValueConst(std.jq* p) => (std.kx*)p;

    /// <summary>
    /// Same growth rule as CalculateUShortGrowth with 24-byte elements and a limit of 178956970.
    /// Capacity 4 gives 6, and capacity 0 gives geometric 0, so the requested count is used.
    /// </summary>
    internal static uint CalculateWStringGrowth(std.wstring_vector* p, uint _Count)
    {
        uint oldCapacity = unchecked((uint)((*(int*)((nint)p + 8) - *(int*)p) / 24));
        uint half = oldCapacity >> 1;
        uint geometric;
        if (178956970U - half < oldCapacity)
        {
            geometric = 0U;
        }
        else
        {
            geometric = half + oldCapacity;
        }
        uint result;
        if (geometric >= _Count)
        {
            result = geometric;
        }
        else
        {
            result = _Count;
        }
        return result;
    }

    /// <summary>
    /// 178956970 is uint.MaxValue divided by 24 and rounded down, the largest count whose byte size
    /// fits in 32 bits. The limits of 2147483647 used for 2-byte elements are uint.MaxValue halved
    /// in the same way.
    /// </summary>
    internal static uint GetWStringVectorMaxSize(std.wstring_vector* p) => 178956970U;

    internal static uint GetWStringVectorSize(std.wstring_vector* p) => unchecked((uint)((*(int*)((nint)p + 4) - *(int*)p) / 24));

    /// <summary>
    /// Free slots between last and end, measured in 24-byte elements.
    /// </summary>
    internal static uint GetWStringVectorUnusedCapacity(std.wstring_vector* p) => unchecked((uint)((*(int*)((nint)p + 8) - *(int*)((nint)p + 4)) / 24));

    /// <summary>
    /// Same arithmetic as CalculateWStringGrowth for the narrow string vector. Capacity 1 has half
    /// 0, so geometric is 1 and a request for 2 returns 2. Capacity 2 then gives 3.
    /// </summary>
    internal static uint CalculateStringGrowth(std.string_vector* p, uint _Count)
    {
        uint oldCapacity = unchecked((uint)((*(int*)((nint)p + 8) - *(int*)p) / 24));
        uint half = oldCapacity >> 1;
        uint geometric;
        if (178956970U - half < oldCapacity)
        {
            geometric = 0U;
        }
        else
        {
            geometric = half + oldCapacity;
        }
        uint result;
        if (geometric >= _Count)
        {
            result = geometric;
        }
        else
        {
            result = _Count;
        }
        return result;
    }

    internal static uint GetStringVectorMaxSize(std.string_vector* p) => 178956970U;

    internal static uint GetStringVectorUnusedCapacity(std.string_vector* p) => unchecked((uint)((*(int*)((nint)p + 8) - *(int*)((nint)p + 4)) / 24));

    internal static void DeallocateWideChars(std.lc* p, char* _Ptr, uint _Count) => Deallocate(_Ptr, _Count, 2U);

    internal static uint* GetHuReserved(std.hu* p) => (uint*)((nint)p + 20);

    internal static uint* GetHuSize(std.hu* p) => (uint*)((nint)p + 16);

    internal static std.ic._Bxty* GetHuBuffer(std.hu* p) => (std.ic._Bxty*)p;

    internal static std.ic* GetHuValue(std.hu* p) => (std.ic*)p;

    internal static std.lc* GetHuAllocator(std.hu* p) => (std.lc*)p;

    internal static std.jt* GetHzAllocator(std.hz* p) => (std.jt*)p;

    internal static std.jt* GetHzAllocatorConst(std.hz* p) => (std.jt*)p;

    internal static std.hi* CopyCharAllocator(std.hi* p, std.hi* _Al) => p;

    internal static void DeallocateChars(std.jt* p, sbyte* _Ptr, uint _Count) => Deallocate(_Ptr, _Count, 1U);

    internal static std.ie._Bxty* GetHvBuffer(std.hv* p) => (std.ie._Bxty*)p;

    internal static std.ie* GetHvValue(std.hv* p) => (std.ie*)p;

    internal static std.ie* GetHvValueConst(std.hv* p) => (std.ie*)p;

    /// <summary>
    /// Wide strings hold the heap pointer once the capacity reaches 8, not 16, because the same 16
    /// bytes fit 8 chars. _Ptr is inside when data &lt;= _Ptr &lt; data + size * 2 bytes. A null
    /// _Ptr, or one at the terminator, gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool WStringInside(std.wstring* p, char* _Ptr)
    {
        bool result;
        if (_Ptr != null)
        {
            char* data;
            if (*(int*)((nint)p + 20) >= 8U)
            {
                data = (char*)(*(int*)p);
            }
            else
            {
                data = (char*)p;
            }
            if (_Ptr >= data)
            {
                if (*(int*)((nint)p + 20) >= 8U)
                {
                    data = (char*)(*(int*)p);
                }
                else
                {
                    data = (char*)p;
                }
                if ((nuint)(*(int*)((nint)p + 16) * 2 + (nint)data) > (nuint)_Ptr)
                {
                    result = true;
                    return result;
                }
            }
        }
        result = false;
        return result;
    }

    /// <summary>
    /// Stores the size, then writes a zero char at data + _Newsize * 2 so that the text stays
    /// terminated. With _Newsize 3 the zero goes to byte 6. _Newsize must not exceed the capacity,
    /// and the inline or heap choice is made from the capacity after the size is stored.
    /// </summary>
    internal static void SetWStringSize(std.wstring* p, uint _Newsize)
    {
        *(int*)((nint)p + 16) = (int)_Newsize;
        char* data;
        if (*(int*)((nint)p + 20) >= 8U)
        {
            data = (char*)(*(int*)p);
        }
        else
        {
            data = (char*)p;
        }
        *(short*)((int)(_Newsize * 2U) + (nint)data) = 0;
    }

    /// <summary>
    /// Wide counterpart of MoveStringStorage with an inline limit of 8 chars. When inline, size + 1
    /// chars are doubled into bytes, so a 5-char string moves 12 bytes including its terminator.
    /// </summary>
    internal static void MoveWStringStorage(std.wstring* p, std.wstring* _Right)
    {
        if (*(int*)((nint)_Right + 20) < 8U)
        {
            uint chars = unchecked((uint)(*(int*)((nint)_Right + 16) + 1));
            if (chars != 0U)
            {
                memmove(p, (void*)_Right, chars << 1);
            }
        }
        else
        {
            if (p != null)
            {
                *(int*)p = *(int*)_Right;
            }
            *(int*)_Right = 0;
        }
        *(int*)((nint)p + 16) = *(int*)((nint)_Right + 16);
        *(int*)((nint)p + 20) = *(int*)((nint)_Right + 20);
        TidyWString(_Right, false, 0U);
    }

    /// <summary>
    /// Same range test as WStringInside but in bytes, with the inline limit at capacity 16. data
    /// &lt;= _Ptr &lt; data + size gives true, and a null _Ptr gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool StringInside(std.@string* p, sbyte* _Ptr)
    {
        bool result;
        if (_Ptr != null)
        {
            sbyte* data;
            if (*(int*)((nint)p + 20) >= 16U)
            {
                data = (sbyte*)(*(int*)p);
            }
            else
            {
                data = (sbyte*)p;
            }
            if (_Ptr >= data)
            {
                if (*(int*)((nint)p + 20) >= 16U)
                {
                    data = (sbyte*)(*(int*)p);
                }
                else
                {
                    data = (sbyte*)p;
                }
                if ((nuint)(*(int*)((nint)p + 16) + (nint)data) > (nuint)_Ptr)
                {
                    result = true;
                    return result;
                }
            }
        }
        result = false;
        return result;
    }

    /// <summary>
    /// Returns the smaller of _Size and the chars left after _Off. A size of 10 with _Off 4 turns a
    /// request for 100 into 6. _Off must not exceed the size, because the difference is unsigned.
    /// </summary>
    internal static uint ClampStringSuffixSize(std.@string* p, uint _Off, uint _Size)
    {
        uint size;
        if (_Size > (uint)(*(int*)((nint)p + 16) - _Off))
        {
            size = unchecked((uint)(*(int*)((nint)p + 16) - _Off));
        }
        else
        {
            size = _Size;
        }
        return size;
    }

    /// <summary>
    /// One less than the char allocator limit of uint.MaxValue.
    /// </summary>
    internal static uint GetStringMaxSize(std.@string* p) => 4294967294U;

    internal static std.ka* GetJzValue(std.jz* p) => (std.ka*)p;

    internal static uint GetWStringAllocatorMaxSize(std.ih* p, std._Nil A_0) => 178956970U;

    /// <summary>
    /// Passes true, so arrays of 4096 bytes or more, that is 171 or more 24-byte strings, take the
    /// aligned path in Allocate.
    /// </summary>
    internal static std.wstring* AllocateWStrings(std.ih* p, uint _Count) => (std.wstring*)Allocate(_Count, 24U, true);

    internal static std.wstring** GetIgMyEndConst(std.ig* p) => (std.wstring**)((nint)p + 8);

    internal static std.ka* GetIgValueConst(std.ig* p) => (std.ka*)p;

    internal static std.ih* GetIgAllocatorConst(std.ig* p) => (std.ih*)p;

    internal static std.ke* GetKbValue(std.kb* p) => (std.ke*)p;

    internal static std.ke* GetKbValueConst(std.kb* p) => (std.ke*)p;

    internal static uint GetUShortAllocatorMaxSize(std.ij* p, std._Nil A_0) => 2147483647U;

    internal static ushort** GetIlMyEndConst(std.il* p) => (ushort**)((nint)p + 8);

    internal static uint GetUShortVectorCapacity(std.ushort_vector* p) => unchecked((uint)(*(int*)((nint)p + 8) - *(int*)p >> 1));

    internal static ushort* AllocateUShorts(std.kd* p, uint _Count) => (ushort*)Allocate(_Count, 2U, true);

    internal static void DeallocateUShorts(std.kd* p, ushort* _Ptr, uint _Count) => Deallocate(_Ptr, _Count, 2U);

    [SpecialName]
    internal static std.kd* ConstructKd(std.kd* p, std.kd* A_0) => p;

    internal static std.kx* GetKwValue(std.kw* p) => (std.kx*)p;

    internal static std.kx* GetKwValueConst(std.kw* p) => (std.kx*)p;

    internal static uint GetStringAllocatorMaxSize(std.jr* p, std._Nil A_0) => 178956970U;

    internal static std.@string* AllocateStrings(std.jr* p, uint _Count) => (std.@string*)Allocate(_Count, 24U, true);

    internal static std.@string** GetJqMyEndConst(std.jq* p) => (std.@string**)((nint)p + 8);

    internal static std.jr* GetJqAllocatorConst(std.jq* p) => (std.jr*)p;

    internal static uint GetWStringVectorCapacity(std.wstring_vector* p) => unchecked((uint)((*(int*)((nint)p + 8) - *(int*)p) / 24));

    internal static void DeallocateWStrings(std.lo* p, std.wstring* _Ptr, uint _Count) => Deallocate(_Ptr, _Count, 24U);

    internal static uint GetStringVectorCapacity(std.string_vector* p) => unchecked((uint)((*(int*)((nint)p + 8) - *(int*)p) / 24));

    internal static void DeallocateStrings(std.lp* p, std.@string* _Ptr, uint _Count) => Deallocate(_Ptr, _Count, 24U);

    internal static std.ic* GetHyValue(std.hy* p) => (std.ic*)p;

    internal static std.lc* GetHyAllocator(std.hy* p) => (std.lc*)p;

    internal static uint* GetHuSizeConst(std.hu* p) => (uint*)((nint)p + 16);

    internal static std.ic* GetHuValueConst(std.hu* p) => (std.ic*)p;

    internal static std.lc* GetHuAllocatorConst(std.hu* p) => (std.lc*)p;

    internal static std.ie* GetHzValue(std.hz* p) => (std.ie*)p;

    internal static std.ie* GetHzValueConst(std.hz* p) => (std.ie*)p;

    /// <summary>
    /// With 1-byte elements every uint count fits in 32 bits, so the limit is uint.MaxValue itself.
    /// </summary>
    internal static uint GetCharAllocatorMaxSize(std.jt* p, std._Nil A_0) => uint.MaxValue;

    internal static sbyte* AllocateChars(std.jt* p, uint _Count) => (sbyte*)Allocate(_Count, 1U, true);

    /// <summary>
    /// Wide counterpart of ClampStringSuffixSize, counted in chars. A size of 8 with _Off 6 limits
    /// any request to 2.
    /// </summary>
    internal static uint ClampWStringSuffixSize(std.wstring* p, uint _Off, uint _Size)
    {
        uint size;
        if (_Size > (uint)(*(int*)((nint)p + 16) - _Off))
        {
            size = unchecked((uint)(*(int*)((nint)p + 16) - _Off));
        }
        else
        {
            size = _Size;
        }
        return size;
    }

    /// <summary>
    /// One less than the 2147483647 limit of the wide char allocator.
    /// </summary>
    internal static uint GetWStringMaxSize(std.wstring* p) => 2147483646U;

    internal static void DeallocateWideChars(std.lf* p, char* _Ptr, uint _Count) => Deallocate(_Ptr, _Count, 2U);

    [SpecialName]
    internal static std.lf* ConstructLf(std.lf* p, std.lf* A_0) => p;

    internal static void DeallocateChars(std.hi* p, sbyte* _Ptr, uint _Count) => Deallocate(_Ptr, _Count, 1U);

    [SpecialName]
    internal static std.hi* ConstructCharAllocator(std.hi* p, std.hi* A_0) => p;

    internal static std.ka* GetJzValueConst(std.jz* p) => (std.ka*)p;

    internal static std.ih* GetJzAllocatorConst(std.jz* p) => (std.ih*)p;

    internal static uint GetAllocatorMaxSize(std.lo* _Al) => 178956970U;

    internal static uint GetAllocatorMaxSize(std.kd* _Al) => 2147483647U;

    internal static std.jr* GetKwAllocatorConst(std.kw* p) => (std.jr*)p;

    internal static uint GetAllocatorMaxSize(std.lp* _Al) => 178956970U;

    internal static std.wstring* AllocateWStrings(std.lo* p, uint _Count) => (std.wstring*)Allocate(_Count, 24U, true);

    internal static std.@string* AllocateStrings(std.lp* p, uint _Count) => (std.@string*)Allocate(_Count, 24U, true);

    internal static std.ic* GetHyValueConst(std.hy* p) => (std.ic*)p;

    internal static std.lc* GetHyAllocatorConst(std.hy* p) => (std.lc*)p;

    internal static uint GetWideCharAllocatorMaxSize(std.lc* p, std._Nil A_0) => 2147483647U;

    internal static char* AllocateWideChars(std.lc* p, uint _Count) => (char*)Allocate(_Count, 2U, true);

    internal static uint GetAllocatorMaxSize(std.hi* _Al) => uint.MaxValue;

    internal static sbyte* AllocateChars(std.hi* p, uint _Count) => (sbyte*)Allocate(_Count, 1U, true);

    internal static uint GetMaxSize(std.kd* p) => 2147483647U;

    internal static uint GetMaxSize(std.lo* p) => 178956970U;

    internal static uint GetMaxSize(std.lp* p) => 178956970U;

    internal static uint GetAllocatorMaxSize(std.lf* _Al) => 2147483647U;

    internal static char* AllocateWideChars(std.lf* p, uint _Count) => (char*)Allocate(_Count, 2U, true);

    internal static uint GetMaxSize(std.hi* p) => uint.MaxValue;

    internal static uint GetMaxSize(std.lf* p) => 2147483647U;

    /// <summary>
    /// Copies the value _title points to into the first int. The pointer itself is not kept.
    /// </summary>
    internal static MessageQueue.MessageTitle_t* ConstructMessageTitle(MessageQueue.MessageTitle_t* p, int* _title)
    {
        *(int*)p = *_title;
        return p;
    }

    /// <summary>
    /// The allocator argument is not used. Only the three pointer slots are zeroed.
    /// </summary>
    internal static std.il* ConstructIlWithAllocator(std.il* p, std.ij* _Al)
    {
        *(int*)p = 0;
        *(int*)((nint)p + 4) = 0;
        *(int*)((nint)p + 8) = 0;
        return p;
    }

    internal static std.wstring* AddressOfWString(std.wstring* _Val) => _Val;

    internal static std.wstring* UnfancyWString(std.wstring* _Ptr) => _Ptr;

    internal static std.wstring* ForwardWString(std.wstring* _Arg) => _Arg;

    /// <summary>
    /// A default std.bu value is passed so that ValueConstructStrings builds each of the _Count
    /// strings from _First onward.
    /// </summary>
    internal static void DefaultConstructStrings(std.@string* _First, uint _Count, std.jr* _Al)
    {
        std.bu p;
        ValueConstructStrings(_First, _Count, _Al, p);
    }

    internal static std.jt* ForwardJt(std.jt* _Arg) => _Arg;

    internal static std.@string* ForwardString(std.@string* _Arg) => _Arg;

    internal static std.jz* ConstructJz(std.jz* p, std._Zero_then_variadic_args_t A_0)
    {
        *(int*)p = 0;
        *(int*)((nint)p + 4) = 0;
        *(int*)((nint)p + 8) = 0;
        return p;
    }

    internal static std.ij* ConstructIjFromKd(std.ij* p, std.kd* _Right) => p;

    internal static std.kb* ConstructKb(std.kb* p, std._Zero_then_variadic_args_t A_0)
    {
        *(int*)p = 0;
        *(int*)((nint)p + 4) = 0;
        *(int*)((nint)p + 8) = 0;
        return p;
    }

    internal static void DestroyUShortRange(ushort* _First, ushort* _Last, std.ij* _Al)
    {
    }

    internal static std.kw* ConstructKw(std.kw* p, std._Zero_then_variadic_args_t A_0)
    {
        *(int*)p = 0;
        *(int*)((nint)p + 4) = 0;
        *(int*)((nint)p + 8) = 0;
        return p;
    }

    internal static std.jt* ConstructJtFromHi(std.jt* p, std.hi* _Right) => p;

    internal static char** AddressOfWideCharPtr(char** _Val) => _Val;

    internal static void DestroyWideCharPtr(std.lc* p, char** _Ptr)
    {
    }

    internal static char* UnfancyWideChars(char* _Ptr) => _Ptr;

    internal static sbyte** AddressOfCharPtr(sbyte** _Val) => _Val;

    internal static void DestroyCharPtr(std.jt* p, sbyte** _Ptr)
    {
    }

    internal static sbyte* UnfancyChars(sbyte* _Ptr) => _Ptr;

    /// <summary>
    /// Copies the pointer held at r into the slot _Ptr. A null slot is skipped and nothing is
    /// written.
    /// </summary>
    internal static void ConstructCharPtr(std.jt* p, sbyte** _Ptr, sbyte** r)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)r;
        }
    }

    /// <summary>
    /// The byte count is last minus first, so 4 elements give 8 bytes. The return value is _Ptr
    /// advanced by that many bytes, the first slot after the copied range.
    /// </summary>
    internal static ushort* UmoveUShorts(std.ushort_vector* p, ushort* _First, ushort* _Last, ushort* _Ptr)
    {
        uint bytes = unchecked((uint)((nint)_Last - (nint)_First));
        memmove((void*)_Ptr, (void*)_First, bytes);
        return (ushort*)(bytes + (uint)_Ptr);
    }

    /// <summary>
    /// Forwards to UninitializedMoveWStrings with the vector itself cast to its allocator type.
    /// </summary>
    internal static std.wstring* UmoveWStrings(std.wstring_vector* p, std.wstring* _First, std.wstring* _Last, std.wstring* _Ptr) => UninitializedMoveWStrings(_First, _Last, _Ptr, (std.ih*)p);

    internal static std.@string* UmoveStrings(std.string_vector* p, std.@string* _First, std.@string* _Last, std.@string* _Ptr) => UninitializedMoveStrings(_First, _Last, _Ptr, (std.jr*)p);

    internal static void ConstructWideCharPtr(std.lc* p, char** _Ptr, char** r)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)r;
        }
    }

    internal static std.lc* ForwardLc(std.lc* _Arg) => _Arg;

    internal static std.ka* ConstructKa(std.ka* p)
    {
        *(int*)p = 0;
        *(int*)((nint)p + 4) = 0;
        *(int*)((nint)p + 8) = 0;
        return p;
    }

    internal static std.ih* ConstructIh(std.ih* p) => p;

    internal static std.ke* ConstructKe(std.ke* p)
    {
        *(int*)p = 0;
        *(int*)((nint)p + 4) = 0;
        *(int*)((nint)p + 8) = 0;
        return p;
    }

    internal static std.ij* ConstructIj(std.ij* p) => p;

    internal static void* GetIyAddress(mars_boost.iy* p) => p;

    internal static mars_boost.iy* ConstructIy(mars_boost.iy* p) => p;

    /// <summary>
    /// A negative stored value encodes the index as -1 - which, so -1 reads as 0 and -3 as 2.
    /// Non-negative values are the index itself. UsingBackupBv reports the negative case.
    /// </summary>
    internal static int GetVariantWhichBv(mars_boost.bv* p)
    {
        int which_arg = *(int*)p;
        if (which_arg < 0)
        {
            return -1 - which_arg;
        }
        return which_arg;
    }

    /// <summary>
    /// Same decoding as GetVariantWhichBv, applied to the which int of a bw.
    /// </summary>
    internal static int GetVariantWhichBw(mars_boost.bw* p)
    {
        int which_arg = *(int*)p;
        if (which_arg < 0)
        {
            return -1 - which_arg;
        }
        return which_arg;
    }

    internal static std.kx* ConstructKx(std.kx* p)
    {
        *(int*)p = 0;
        *(int*)((nint)p + 4) = 0;
        *(int*)((nint)p + 8) = 0;
        return p;
    }

    internal static std.jr* ConstructJr(std.jr* p) => p;

    internal static std.lc* ConstructLc(std.lc* p) => p;

    internal static std.jt* ConstructJt(std.jt* p) => p;

    internal static std.lf* ConstructLf(std.lf* p) => p;

    internal static std.kd* ConstructKd(std.kd* p) => p;

    internal static void* GetAlignedStorageAddress(mars_boost.detail.aligned_storage.mu* p) => p;

    /// <summary>
    /// A negative which marks the encoded form that GetVariantWhichBv decodes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool UsingBackupBv(mars_boost.bv* p) => *(int*)p < 0;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool UsingBackupBw(mars_boost.bw* p) => *(int*)p < 0;

    internal static std.lo* ConstructLo(std.lo* p) => p;

    internal static std.lp* ConstructLp(std.lp* p) => p;

    internal static std.ic._Bxty* ConstructIcBxty(std.ic._Bxty* p) => p;

    internal static std.ie._Bxty* ConstructIeBxty(std.ie._Bxty* p) => p;

    internal static std.ij* ForwardIj(std.ij* _Arg) => _Arg;

    internal static std.kb* ConstructKbWithAllocator(std.kb* p, std._One_then_variadic_args_t __unnamed000, std.ij* _Val1)
    {
        *(int*)p = 0;
        *(int*)((nint)p + 4) = 0;
        *(int*)((nint)p + 8) = 0;
        return p;
    }

    internal static std.jt* MoveJt(std.jt* _Arg) => _Arg;

    internal static std.kd* ForwardKd(std.kd* _Arg) => _Arg;

    internal static void DestroyUShortRange(ushort* A_0, ushort* A_1, std.ij* A_2, std.bn A_3)
    {
    }

    internal static std.hi* ForwardHi(std.hi* _Arg) => _Arg;

    internal static void DestroyWideCharPtr(std.lf* _Al, char** _Ptr)
    {
    }

    internal static void DestroyCharPtr(std.hi* _Al, sbyte** _Ptr)
    {
    }

    internal static sbyte** ForwardCharPtr(sbyte** _Arg) => _Arg;

    internal static void ConstructCharPtr(std.hi* _Al, sbyte** _Ptr, sbyte** p)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)p;
        }
    }

    /// <summary>
    /// Same memmove copy as UmoveUShorts: the byte length is last minus first, and _Dest advanced
    /// by it is returned. The allocator argument is not read.
    /// </summary>
    internal static ushort* CopyUShorts(ushort* _First, ushort* _Last, ushort* _Dest, std.ij* _Al)
    {
        uint bytes = unchecked((uint)((nint)_Last - (nint)_First));
        memmove((void*)_Dest, (void*)_First, bytes);
        return (ushort*)(bytes + (uint)_Dest);
    }

    internal static char** ForwardWideCharPtr(char** _Arg) => _Arg;

    internal static void ConstructWideCharPtr(std.lf* _Al, char** _Ptr, char** p)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)p;
        }
    }

    internal static std.lc* MoveLc(std.lc* _Arg) => _Arg;

    internal static std.ij* ConstructIj(std.ij* p, std.ij* _Right) => p;

    /// <summary>
    /// The value is stored as given. A negative value is read back by GetVariantWhichBv as -1 -
    /// value.
    /// </summary>
    internal static void SetWhichBv(mars_boost.bv* p, int which_arg)
    {
        *(int*)p = which_arg;
    }

    internal static void SetWhichBw(mars_boost.bw* p, int which_arg)
    {
        *(int*)p = which_arg;
    }

    internal static std.lc* ConstructLc(std.lc* p, std.lc* _Right) => p;

    internal static std.jt* ConstructJt(std.jt* p, std.jt* _Right) => p;

    [SpecialName]
    internal static std.li* AssignLi(std.li* p, std.li* A_0) => p;

    internal static std.@string* UnfancyString(std.@string* _Ptr) => _Ptr;

    internal static mars_boost.detail.sp_any_pointer* ConstructSpAnyPointer(mars_boost.detail.sp_any_pointer* p, mars_boost.ee* A_0) => p;

    internal static mars_boost.detail.sp_any_pointer* ConstructSpAnyPointer(mars_boost.detail.sp_any_pointer* p, mars_boost.signals2.detail.trackable_pointee* A_0) => p;

    internal static ushort* UnwrapUShorts(ushort* _Src) => _Src;

    /// <summary>
    /// Same byte-count memmove and return value as CopyUShorts. Moving 2-byte values needs no
    /// per-element work.
    /// </summary>
    internal static ushort* UninitializedMoveUShorts(ushort* _First, ushort* _Last, ushort* _Dest, std.ij* _Al)
    {
        uint bytes = unchecked((uint)((nint)_Last - (nint)_First));
        memmove((void*)_Dest, (void*)_First, bytes);
        return (ushort*)(bytes + (uint)_Dest);
    }

    /// <summary>
    /// Writes _Src into the slot _Dest and returns _Dest.
    /// </summary>
    internal static ushort** SeekUShortIterator(ushort** _Dest, ushort* _Src)
    {
        *(int*)_Dest = (int)_Src;
        return _Dest;
    }

    internal static void DestroyWideCharPointer(std.lf* p, char** _Ptr)
    {
    }

    internal static void DestroyCharPointer(std.hi* p, sbyte** _Ptr)
    {
    }

    internal static void ConstructCharPointer(std.hi* p, sbyte** _Ptr, sbyte** r)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)r;
        }
    }

    /// <summary>
    /// Identical to UninitializedMoveUShorts, because copying and moving 2-byte values are the same
    /// memmove.
    /// </summary>
    internal static ushort* UninitializedCopyUShorts(ushort* _First, ushort* _Last, ushort* _Dest, std.ij* _Al)
    {
        uint bytes = unchecked((uint)((nint)_Last - (nint)_First));
        memmove((void*)_Dest, (void*)_First, bytes);
        return (ushort*)(bytes + (uint)_Dest);
    }

    internal static std.wstring* UnwrapWString(std.wstring* _Src) => _Src;

    internal static std.wstring** SeekWStringIterator(std.wstring** _Dest, std.wstring* _Src)
    {
        *(int*)_Dest = (int)_Src;
        return _Dest;
    }

    internal static std.@string* UnwrapString(std.@string* _Src) => _Src;

    internal static std.@string** SeekStringIterator(std.@string** _Dest, std.@string* _Src)
    {
        *(int*)_Dest = (int)_Src;
        return _Dest;
    }

    internal static void ConstructWideCharPointer(std.lf* p, char** _Ptr, char** r)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)r;
        }
    }

    internal static std.ij* MoveIj(std.ij* _Arg) => _Arg;

    /// <summary>
    /// Both overloads return null whatever type is asked for.
    /// </summary>
    internal static void* GetDeleter(mars_boost.detail.nm* p) => null;

    internal static void* GetDeleter(mars_boost.detail.nm* p, mars_boost.core.typeinfo* A_0) => null;

    /// <summary>
    /// Deletes the pointer held at offset 12 with a size argument of 1.
    /// </summary>
    internal static void DisposeCounted(mars_boost.detail.nm* p) => delete((void*)(*(int*)((nint)p + 12)), 1U);

    internal static ushort* GetUShortIteratorPointer(std.bm* p) => (ushort*)(*(int*)p);

    internal static void* GetIyAddressConst(mars_boost.iy* p) => p;

    internal static void DeleteTrackablePointee(mars_boost.signals2.detail.trackable_pointee* x) => delete(x, 1U);

    internal static std._Really_trivial_ptr_iterator_tag* ConstructMoveTrivialTag(std._Really_trivial_ptr_iterator_tag* p, ushort** A_0, ushort** A_1) => p;

    /// <summary>
    /// The tag arguments only select this overload. The copy is the same memmove as CopyUShorts.
    /// </summary>
    internal static ushort* CopyUShortsTrivial(ushort* _First, ushort* _Last, ushort* _Dest, std.ij* __unnamed003, std._Really_trivial_ptr_iterator_tag __unnamed004, std.bn __unnamed005)
    {
        uint bytes = unchecked((uint)((nint)_Last - (nint)_First));
        memmove((void*)_Dest, (void*)_First, bytes);
        return (ushort*)(bytes + (uint)_Dest);
    }

    internal static std._Any_tag* ConstructAnyTag(std._Any_tag* p, std.bn* A_0) => p;

    internal static std._Really_trivial_ptr_iterator_tag* ConstructCopyTrivialTag(std._Really_trivial_ptr_iterator_tag* p, ushort** A_0, ushort** A_1) => p;

    /// <summary>
    /// Same memmove as CopyUShortsTrivial. The unnamed tag arguments are not read.
    /// </summary>
    internal static ushort* MoveUShortsTrivial(ushort* _First, ushort* _Last, ushort* _Dest, std.ij* __unnamed003, std._Really_trivial_ptr_iterator_tag __unnamed004, std.bn __unnamed005)
    {
        uint bytes = unchecked((uint)((nint)_Last - (nint)_First));
        memmove((void*)_Dest, (void*)_First, bytes);
        return (ushort*)(bytes + (uint)_Dest);
    }

    /// <summary>
    /// Decodes which the same way as GetVariantWhichBv, so backup and direct storage reach the same
    /// case. The storage starts at offset 4, after the which int. Only cases 0 and 1 call CopyInto,
    /// each with the flag 1, and cases 2 through 18 and the default do nothing.
    /// </summary>
    internal static void ApplyCopyIntoBv(mars_boost.bv* p, mars_boost.detail.variant.copy_into* visitor)
    {
        int which_arg = *(int*)p;
        int which;
        if (which_arg < 0)
        {
            which = -1 - which_arg;
        }
        else
        {
            which = which_arg;
        }
        void* storage = (void*)((nint)p + 4);
        switch (which)
        {
        case 0:
            CopyInto(visitor, (mars_boost.ec*)storage, 1);
            break;
        case 1:
            CopyInto(visitor, (mars_boost.signals2.detail.foreign_void_shared_ptr*)storage, 1);
            break;
        case 2:
            break;
        case 3:
            break;
        case 4:
            break;
        case 5:
            break;
        case 6:
            break;
        case 7:
            break;
        case 8:
            break;
        case 9:
            break;
        case 10:
            break;
        case 11:
            break;
        case 12:
            break;
        case 13:
            break;
        case 14:
            break;
        case 15:
            break;
        case 16:
            break;
        case 17:
            break;
        case 18:
            break;
        default:
            break;
        }
    }

    /// <summary>
    /// Bw counterpart of ApplyCopyIntoBv. Here cases 0, 1 and 2 call CopyInto with three different
    /// storage types, and cases 3 through 18 and the default do nothing.
    /// </summary>
    internal static void ApplyCopyIntoBw(mars_boost.bw* p, mars_boost.detail.variant.copy_into* visitor)
    {
        int which_arg = *(int*)p;
        int which;
        if (which_arg < 0)
        {
            which = -1 - which_arg;
        }
        else
        {
            which = which_arg;
        }
        void* storage = (void*)((nint)p + 4);
        switch (which)
        {
        case 0:
            CopyInto(visitor, (mars_boost.eb*)storage, 1);
            break;
        case 1:
            CopyInto(visitor, (mars_boost.ef*)storage, 1);
            break;
        case 2:
            CopyInto(visitor, (mars_boost.signals2.detail.foreign_void_weak_ptr*)storage, 1);
            break;
        case 3:
            break;
        case 4:
            break;
        case 5:
            break;
        case 6:
            break;
        case 7:
            break;
        case 8:
            break;
        case 9:
            break;
        case 10:
            break;
        case 11:
            break;
        case 12:
            break;
        case 13:
            break;
        case 14:
            break;
        case 15:
            break;
        case 16:
            break;
        case 17:
            break;
        case 18:
            break;
        default:
            break;
        }
    }

    internal static mars_boost.mpl.bz* ConstructBz(mars_boost.mpl.bz* p) => p;

    internal static std.wstring* MoveWString(std.wstring* _Arg) => _Arg;

    internal static std.@string* MoveString(std.@string* _Arg) => _Arg;

    /// <summary>
    /// Same byte-length memmove as the other ushort copies, without an allocator argument.
    /// </summary>
    internal static ushort* CopyMemmoveUShorts(ushort* _First, ushort* _Last, ushort* _Dest)
    {
        uint bytes = unchecked((uint)((nint)_Last - (nint)_First));
        memmove((void*)_Dest, (void*)_First, bytes);
        return (ushort*)(bytes + (uint)_Dest);
    }

    internal static void Ignore()
    {
    }

    /// <summary>
    /// Same as CopyMemmoveUShorts. memmove handles overlapping ranges for a move.
    /// </summary>
    internal static ushort* MoveMemmoveUShorts(ushort* _First, ushort* _Last, ushort* _Dest)
    {
        uint bytes = unchecked((uint)((nint)_Last - (nint)_First));
        memmove((void*)_Dest, (void*)_First, bytes);
        return (ushort*)(bytes + (uint)_Dest);
    }

    /// <summary>
    /// Switches on logical_which only, and internal_which is not read. The caller must pass an
    /// already decoded index, as ApplyCopyIntoBv computes it. The case table matches
    /// ApplyCopyIntoBv.
    /// </summary>
    internal static void VisitCopyIntoBv(int internal_which, int logical_which, mars_boost.detail.variant.copy_into* visitor, void* storage)
    {
        switch (logical_which)
        {
        case 0:
            CopyInto(visitor, (mars_boost.ec*)storage, 1);
            break;
        case 1:
            CopyInto(visitor, (mars_boost.signals2.detail.foreign_void_shared_ptr*)storage, 1);
            break;
        case 2:
            break;
        case 3:
            break;
        case 4:
            break;
        case 5:
            break;
        case 6:
            break;
        case 7:
            break;
        case 8:
            break;
        case 9:
            break;
        case 10:
            break;
        case 11:
            break;
        case 12:
            break;
        case 13:
            break;
        case 14:
            break;
        case 15:
            break;
        case 16:
            break;
        case 17:
            break;
        case 18:
            break;
        default:
            break;
        }
    }

    /// <summary>
    /// Bw counterpart of VisitCopyIntoBv, with the same three active cases as ApplyCopyIntoBw.
    /// </summary>
    internal static void VisitCopyIntoBw(int internal_which, int logical_which, mars_boost.detail.variant.copy_into* visitor, void* storage)
    {
        switch (logical_which)
        {
        case 0:
            CopyInto(visitor, (mars_boost.eb*)storage, 1);
            break;
        case 1:
            CopyInto(visitor, (mars_boost.ef*)storage, 1);
            break;
        case 2:
            CopyInto(visitor, (mars_boost.signals2.detail.foreign_void_weak_ptr*)storage, 1);
            break;
        case 3:
            break;
        case 4:
            break;
        case 5:
            break;
        case 6:
            break;
        case 7:
            break;
        case 8:
            break;
        case 9:
            break;
        case 10:
            break;
        case 11:
            break;
        case 12:
            break;
        case 13:
            break;
        case 14:
            break;
        case 15:
            break;
        case 16:
            break;
        case 17:
            break;
        case 18:
            break;
        default:
            break;
        }
    }

    /// <summary>
    /// The four trailing arguments only select this overload and are not read. The switch is the
    /// same as in the shorter VisitCopyIntoBv.
    /// </summary>
    internal static void VisitCopyIntoBv(int internal_which, int logical_which, mars_boost.detail.variant.copy_into* visitor, void* storage, mars_boost.mpl.bt __unnamed004, mars_boost.bv.has_fallback_type_ no_backup_flag, mars_boost.mpl.nh* __unnamed006, mars_boost.detail.variant.ni* __unnamed007)
    {
        switch (logical_which)
        {
        case 0:
            CopyInto(visitor, (mars_boost.ec*)storage, 1);
            break;
        case 1:
            CopyInto(visitor, (mars_boost.signals2.detail.foreign_void_shared_ptr*)storage, 1);
            break;
        case 2:
            break;
        case 3:
            break;
        case 4:
            break;
        case 5:
            break;
        case 6:
            break;
        case 7:
            break;
        case 8:
            break;
        case 9:
            break;
        case 10:
            break;
        case 11:
            break;
        case 12:
            break;
        case 13:
            break;
        case 14:
            break;
        case 15:
            break;
        case 16:
            break;
        case 17:
            break;
        case 18:
            break;
        default:
            break;
        }
    }

    /// <summary>
    /// Same as the shorter VisitCopyIntoBw. The tag arguments are not read.
    /// </summary>
    internal static void VisitCopyIntoBw(int internal_which, int logical_which, mars_boost.detail.variant.copy_into* visitor, void* storage, mars_boost.mpl.bt __unnamed004, mars_boost.bw.has_fallback_type_ no_backup_flag, mars_boost.mpl.nh* __unnamed006, mars_boost.detail.variant.nj* __unnamed007)
    {
        switch (logical_which)
        {
        case 0:
            CopyInto(visitor, (mars_boost.eb*)storage, 1);
            break;
        case 1:
            CopyInto(visitor, (mars_boost.ef*)storage, 1);
            break;
        case 2:
            CopyInto(visitor, (mars_boost.signals2.detail.foreign_void_weak_ptr*)storage, 1);
            break;
        case 3:
            break;
        case 4:
            break;
        case 5:
            break;
        case 6:
            break;
        case 7:
            break;
        case 8:
            break;
        case 9:
            break;
        case 10:
            break;
        case 11:
            break;
        case 12:
            break;
        case 13:
            break;
        case 14:
            break;
        case 15:
            break;
        case 16:
            break;
        case 17:
            break;
        case 18:
            break;
        default:
            break;
        }
    }

    /// <summary>
    /// The four unrolled and end visit methods here have empty bodies and do nothing with their
    /// arguments.
    /// </summary>
    internal static void VisitUnrolledBv(int A_0, mars_boost.detail.variant.copy_into* A_1, void* A_2, mars_boost.detail.variant.apply_visitor_unrolled* A_3, mars_boost.bv.has_fallback_type_ A_4, int A_5)
    {
    }

    internal static void VisitEndBv(int A_0, int A_1, mars_boost.detail.variant.copy_into* A_2, void* A_3, mars_boost.mpl.bz A_4, mars_boost.bv.has_fallback_type_ A_5, mars_boost.mpl.nq* A_6, mars_boost.detail.variant.nr* A_7)
    {
    }

    internal static void VisitUnrolledBw(int A_0, mars_boost.detail.variant.copy_into* A_1, void* A_2, mars_boost.detail.variant.apply_visitor_unrolled* A_3, mars_boost.bw.has_fallback_type_ A_4, int A_5)
    {
    }

    internal static void VisitEndBw(int A_0, int A_1, mars_boost.detail.variant.copy_into* A_2, void* A_3, mars_boost.mpl.bz A_4, mars_boost.bw.has_fallback_type_ A_5, mars_boost.mpl.nq* A_6, mars_boost.detail.variant.nr* A_7)
    {
    }

    /// <summary>
    /// Each of these casts reinterprets the variant storage address as one member type, with no
    /// check of which.
    /// </summary>
    internal static mars_boost.eb* CastToEb(void* storage) => (mars_boost.eb*)storage;

    internal static mars_boost.ef* CastToEf(void* storage) => (mars_boost.ef*)storage;

    internal static mars_boost.signals2.detail.foreign_void_weak_ptr* CastToForeignVoidWeakPtr(void* storage) => (mars_boost.signals2.detail.foreign_void_weak_ptr*)storage;

    internal static mars_boost.ec* CastToEc(void* storage) => (mars_boost.ec*)storage;

    internal static mars_boost.signals2.detail.foreign_void_shared_ptr* CastToForeignVoidSharedPtr(void* storage) => (mars_boost.signals2.detail.foreign_void_shared_ptr*)storage;

    /// <summary>
    /// Stores the value in clientVersion, which GetClientVersion below does not read; it asks the
    /// callback instead.
    /// </summary>
    internal static void SetClientVersion(uint _client_version) => clientVersion = _client_version;

    /// <summary>
    /// Forwards every argument to LonglinkPackImpl with 0 as the leading argument.
    /// </summary>
    internal static void LonglinkPack(uint _cmdid, uint _seq, AutoBuffer* _body, AutoBuffer* _extension, AutoBuffer* _packed, mars.stn.longlink_tracker* _tracker) => LonglinkPackImpl(0, _cmdid, _seq, _body, _extension, _packed, _tracker);

    /// <summary>
    /// Both overloads return kCmdid_heart_beat. IsNoopResponse compares received command ids
    /// against the same value.
    /// </summary>
    internal static uint GetHeartbeatCmdId(mars.stn.ry* p) => kCmdid_heart_beat;

    internal static uint GetHeartbeatCmdId() => kCmdid_heart_beat;

    internal static uint GetSignalCmdId(mars.stn.rz* p) => kCmdid_signal;

    internal static uint GetSignalCmdId() => kCmdid_signal;

    /// <summary>
    /// The noop body builders leave _body and _extend untouched, so noop packets are sent with
    /// empty buffers.
    /// </summary>
    internal static void LonglinkNoopReqBody(mars.stn.sa* p, AutoBuffer* _body, AutoBuffer* _extend)
    {
    }

    internal static void LonglinkNoopReqBody(AutoBuffer* _body, AutoBuffer* _extend)
    {
    }

    internal static void LonglinkNoopRespBody(mars.stn.sb* p, AutoBuffer* _body, AutoBuffer* _extend)
    {
    }

    internal static void LonglinkNoopRespBody(AutoBuffer* _body, AutoBuffer* _extend)
    {
    }

    /// <summary>
    /// The callback's interval is converted unchecked to uint, so a negative value becomes a very
    /// large interval. Both overloads read the callback on each call.
    /// </summary>
    internal static uint GetLonglinkNoopInterval(mars.stn.sc* p) => unchecked((uint)mars.Runtime2Cs_Comm.Singleton().GetCallBack().GetLonglinkNoopInteval());

    internal static uint GetLonglinkNoopInterval() => unchecked((uint)mars.Runtime2Cs_Comm.Singleton().GetCallBack().GetLonglinkNoopInteval());

    /// <summary>
    /// Returns 10000 whatever the two measured intervals are.
    /// </summary>
    internal static uint GetSignalKeepInterval(mars.stn.sd* p, ulong last_noop_actual_interval, ulong last_recv_interval) => 10000U;

    internal static uint GetSignalKeepInterval(ulong last_noop_actual_interval, ulong last_recv_interval) => 10000U;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLonglinkExtensionEnabled(mars.stn.se* p) => false;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLonglinkExtensionEnabled() => false;

    /// <summary>
    /// Only _taskid is compared with kTaskId_push. The command id and both buffers are not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsPushData(mars.stn.sf* p, uint _cmdid, uint _taskid, AutoBuffer* _body, AutoBuffer* _extend) => _taskid == kTaskId_push;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsPushData(uint _cmdid, uint _taskid, AutoBuffer* _body, AutoBuffer* _extend) => _taskid == kTaskId_push;

    /// <summary>
    /// Both overloads return false for any sequence numbers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool MatchesSentSequence(mars.stn.sg* p, uint _sent_seq, uint _cmdid, uint _recv_seq, AutoBuffer* _body, AutoBuffer* _extend) => false;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool MatchesSentSequence(uint _sent_seq, uint _cmdid, uint _recv_seq, AutoBuffer* _body, AutoBuffer* _extend) => false;

    /// <summary>
    /// True only when the command id is kCmdid_heart_beat, the task id is uint.MaxValue, and the
    /// received sequence is uint.MaxValue or 0. For an unsigned value, &lt;= 0 means 0. A task id
    /// of uint.MaxValue with sequence 5 gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNoopResponse(mars.stn.sh* p, uint _taskid, uint _cmdid, uint _recv_seq, AutoBuffer* _body, AutoBuffer* _extend)
    {
        bool result;
        if (kCmdid_heart_beat == _cmdid && _taskid == uint.MaxValue && (_recv_seq == uint.MaxValue || _recv_seq <= 0U))
        {
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Same test as the overload above, without the leading pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNoopResponse(uint _taskid, uint _cmdid, uint _recv_seq, AutoBuffer* _body, AutoBuffer* _extend)
    {
        bool result;
        if (kCmdid_heart_beat == _cmdid && _taskid == uint.MaxValue && (_recv_seq == uint.MaxValue || _recv_seq <= 0U))
        {
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Returns -1 when no callback is registered, otherwise the callback's value unchanged.
    /// </summary>
    internal static int getNetInfo()
    {
        mars.ICallback_Comm callBack = mars.Runtime2Cs_Comm.Singleton().GetCallBack();

        if (null == callBack)
            return -1;
        return callBack.GetNetInfo();
    }

    /// <summary>
    /// Returns 0 when no callback is registered. bIsWifi is passed through as is.
    /// </summary>
    internal static uint getSignal([MarshalAs(UnmanagedType.U1)] bool bIsWifi)
    {
        mars.ICallback_Comm callBack = mars.Runtime2Cs_Comm.Singleton().GetCallBack();
        if (null == callBack)
            return 0;

        return callBack.GetSignal(bIsWifi);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool isNetworkConnected()
    {
        mars.ICallback_Comm callBack = mars.Runtime2Cs_Comm.Singleton().GetCallBack();
        if (null == callBack)
            return false;
        return callBack.IsNetworkConnected();
    }

    /// <summary>
    /// Always returns false and writes nothing to _ifname or _ifip.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool getifaddrs_ipv4_hotspot(std.@string* _ifname, std.@string* _ifip) => false;

    /// <summary>
    /// Hands the buffer to the caller: the pointer is returned and the slot zeroed, so this object
    /// no longer refers to the block and the caller becomes responsible for freeing it.
    /// </summary>
    internal static sbyte* ReleaseCharBuffer(msclr.interop.details.char_buffer* p)
    {
        sbyte* result = (sbyte*)(*(int*)p);
        *(int*)p = 0;
        return result;
    }
    
    internal static sbyte* GetCharBuffer(msclr.interop.details.char_buffer* p) => (sbyte*)(*(int*)p);

    /// <summary>
    /// The slot is not cleared after DeleteArray, so FreeCharBuffer must run at most once for each
    /// ConstructCharBuffer.
    /// </summary>
    internal static void FreeCharBuffer(msclr.interop.details.char_buffer* p) => DeleteArray((void*)(*(int*)p));

    /// <summary>
    /// The block comes from NewArray and its address is kept in the first int. It must be released
    /// through FreeCharBuffer or taken with ReleaseCharBuffer.
    /// </summary>
    internal static msclr.interop.details.char_buffer* ConstructCharBuffer(msclr.interop.details.char_buffer* p, uint _size)
    {
        *(int*)p = (int)NewArray(_size);
        return p;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStringEmpty(std.@string* p) => *(int*)((nint)p + 16) == 0;

    /// <summary>
    /// A self-move is skipped. With p equal to _Right, TidyString would act on the source before
    /// its storage is read.
    /// </summary>
    internal static std.@string* MoveAssignString(std.@string* p, std.@string* _Right)
    {
        if (p != _Right)
        {
            TidyString(p, true, 0U);
            MoveStringStorage(p, _Right);
        }
        return p;
    }

    internal static void ConstructHvWithAllocator(std.hv* p, std.jt* _Al)
    {
    }

    /// <summary>
    /// The data start is chosen by capacity, the heap pointer from 16 up and the inline bytes below
    /// that. Adding the size gives the address of the terminator.
    /// </summary>
    internal static std.su* GetStringEnd(std.@string* p, std.su* r)
    {
        sbyte* data;
        if (*(int*)((nint)p + 20) >= 16U)
        {
            data = (sbyte*)(*(int*)p);
        }
        else
        {
            data = (sbyte*)p;
        }
        *(int*)r = unchecked((int)(*(int*)((nint)p + 16) + (nint)data));
        return r;
    }

    /// <summary>
    /// Same inline or heap choice as GetStringEnd, without adding the size.
    /// </summary>
    internal static std.su* GetStringBegin(std.@string* p, std.su* r)
    {
        sbyte* data;
        if (*(int*)((nint)p + 20) >= 16U)
        {
            data = (sbyte*)(*(int*)p);
        }
        else
        {
            data = (sbyte*)p;
        }
        *(int*)r = (int)data;
        return r;
    }

    internal static std.su* ConstructStringIterator(std.su* p, sbyte* _Parg, std._Container_base0* _Pstring)
    {
        *(int*)p = (int)_Parg;
        return p;
    }

    internal static sbyte* ForwardCharValue(std.jt* p, sbyte* _Val) => _Val;

    internal static sbyte* IdentityChars(sbyte* _Val) => _Val;

    internal static std.sv* ConstructStringConstIterator(std.sv* p, sbyte* _Parg, std._Container_base0* _Pstring)
    {
        *(int*)p = (int)_Parg;
        return p;
    }

    /// <summary>
    /// The char allocators compare as equal, so CharAllocatorsDiffer always returns false and
    /// CharAllocatorsEqual always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CharAllocatorsDiffer(std.jt* _Left, std.jt* _Right) => false;

    internal static void PropagateCharAllocator(std.jt* _Left, std.jt* _Right)
    {
    }

    internal static sbyte* UnwrapChars(sbyte* _Val) => _Val;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool StringIteratorsEqual(std.sv* p, std.sv* _Right) => *(int*)p == *(int*)_Right;

    /// <summary>
    /// Byte difference of the two pointers. For 1-byte chars this is also the element count.
    /// </summary>
    internal static int StringIteratorDifference(std.sv* p, std.sv* _Right) => unchecked((int)((uint)(*(int*)p) - *(int*)_Right));

    internal static int StringIteratorDifference(std.su* p, std.sv* _Right) => unchecked((int)((uint)(*(int*)p) - *(int*)_Right));

    internal static sbyte* GetStringIteratorPointer(std.su* p) => (sbyte*)(*(int*)p);

    internal static void CompatStringIterators(std.sv* p, std.sv* A_0)
    {
    }

    internal static sbyte* GetStringIteratorPointer(std.sv* p) => (sbyte*)(*(int*)p);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CharAllocatorsEqual(std.jt* _Left, std.jt* _Right) => true;

    internal static void PropagateCharAllocator(std.jt* _Left, std.jt* _Right, std.bn __unnamed002)
    {
    }

    internal static std.jt* AssignJt(std.jt* p, std.jt* _Right) => p;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CharAllocatorsEqual(std.hi* A_0, std.hi* A_1) => true;

    /// <summary>
    /// Reads 2-byte units until a zero char. Pointer subtraction on char* counts chars, so three
    /// chars before the terminator give 3, not 6.
    /// </summary>
    internal static uint GetWideStringLength(char* _First)
    {
        char* end;
        uint result;
        if (*(ushort*)_First == 0)
        {
            result = 0U;
        }
        else
        {
            end = _First;
            do
            {
                end++;
            }
            while (*(short*)end != 0);
            result = (uint)(end - _First);
        }
        return result;
    }

    /// <summary>
    /// Returns the input pointer unchanged.
    /// </summary>
    internal static sbyte* getIsoPath(sbyte* root_path) => root_path;

    /// <summary>
    /// The one-argument form pads with zero chars when the string grows.
    /// </summary>
    internal static void ResizeString(std.@string* p, uint _Newsize) => ResizeString(p, _Newsize, (sbyte)0);

    internal static uint GetStringLength(std.@string* p) => (uint)(*(int*)((nint)p + 16));

    internal static std.@string* AssignString(std.@string* p, std.@string* _Right) => AssignStringRange(p, _Right, 0U, uint.MaxValue);

    /// <summary>
    /// Wide counterpart of AssignCString. The length is counted in chars up to the first zero char,
    /// and _Ptr must be non-null and terminated.
    /// </summary>
    internal static std.wstring* AssignWString(std.wstring* p, char* _Ptr)
    {
        char* end;
        uint length;
        if (*(ushort*)_Ptr == 0)
        {
            length = 0U;
        }
        else
        {
            end = _Ptr;
            do
            {
                end++;
            }
            while (*(short*)end != 0);
            length = (uint)(end - _Ptr);
        }
        return AssignWStringRange(p, _Ptr, length);
    }

    /// <summary>
    /// Forwards to ShortlinkPackImpl with 0 as the leading argument, as LonglinkPack does.
    /// </summary>
    internal static void ShortlinkPack(std.@string* _url, std.ts* _headers, AutoBuffer* _body, AutoBuffer* _extension, AutoBuffer* _out_buff, mars.stn.shortlink_tracker* _tracker) => ShortlinkPackImpl(0, _url, _headers, _body, _extension, _out_buff, _tracker);

    internal static std.tv* GetMapBegin(std.tu* p, std.tv* r)
    {
        // begin is the head's left node, the smallest entry; the head itself is end.
        *(int*)r = *(int*)(*(int*)p);
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool MapIteratorsDiffer(std.tv* p, std.tv* _Right) => *(int*)p != *(int*)_Right;

    /// <summary>
    /// A map iterator and a const iterator both keep just the node pointer in the first int, so the
    /// const iterator's increment can advance this one in place.
    /// </summary>
    internal static std.tv* IncrementMapIterator(std.tv* p)
    {
        IncrementMapConstIterator((std.tx*)p);
        return p;
    }

    /// <summary>
    /// The key-value pair starts 16 bytes into the node, after the three links and the flag bytes.
    /// </summary>
    internal static std.tt* DereferenceMapIterator(std.tv* p) => (std.tt*)(*(int*)p + 16);

    internal static std.tt* AddressOfMapValue(std.tt* _Val) => _Val;

    internal static std.tz** GetMapHeadRef(std.ty* p) => (std.tz**)p;

    internal static std.ua* GetMapData(std.ty* p) => (std.ua*)p;

    /// <summary>
    /// Reads the head node pointer stored at p. GetMapBegin follows it one more step.
    /// </summary>
    internal static std.tz** GetMapHead(std.tu* p) => (std.tz**)(*(int*)p);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool MapIteratorsEqual(std.tv* p, std.tv* _Right) => *(int*)p == *(int*)_Right;

    internal static std.tt* GetMapIteratorValue(std.tv* p) => (std.tt*)(*(int*)p + 16);

    internal static std.tv* ConstructMapIterator(std.tv* p, std.tz* _Pnode, std.ua* _Plist)
    {
        *(int*)p = (int)_Pnode;
        return p;
    }

    internal static std.tx* ConstructMapConstIterator(std.tx* p, std.tz* _Pnode, std.ua* _Plist)
    {
        *(int*)p = (int)_Pnode;
        return p;
    }

    internal static std.uc* GetUbData(std.ub* p) => (std.uc*)p;

    /// <summary>
    /// Node layout as these accessors read it: left link at 0, parent at 4, right at 8, the nil
    /// flag byte at 13, and the value from 16.
    /// </summary>
    internal static std.tz** GetNodeLeft(std.tz* _Pnode) => (std.tz**)_Pnode;

    internal static std.ua* GetUcData(std.uc* p) => (std.ua*)p;

    internal static std.tt* GetNodeValue(std.tz* _Pnode) => (std.tt*)((nint)_Pnode + 16);

    internal static std.tz** GetNodeRight(std.tz* _Pnode) => (std.tz**)((nint)_Pnode + 8);

    internal static std.tz** GetNodeParent(std.tz* _Pnode) => (std.tz**)((nint)_Pnode + 4);

    internal static sbyte* GetNodeIsNil(std.tz* _Pnode) => unchecked((sbyte*)_Pnode + 13);

    internal static std.tz** GetNodeLeftConst(std.tz* _Pnode) => (std.tz**)_Pnode;

    internal static void Pass()
    {
    }

    internal static std.tt* ForwardMapValue(std.tt* _Val) => _Val;

    /// <summary>
    /// Returns 0 when no callback is registered, otherwise the callback's version.
    /// </summary>
    internal static uint GetClientVersion(uwpAppCallback* p)
    {
        mars.ICallback_Comm callBack = mars.Runtime2Cs_Comm.Singleton().GetCallBack();

        if (null == callBack)
            return 0;
        return callBack.GetClientVersion();
    }

    internal static void ConstructContainerBase0(std._Container_base0* p, std._Container_base0* A_0)
    {
    }

    /// <summary>
    /// A null data pointer gives an empty array. Otherwise the length from AutoBufferLength is
    /// converted to int first, so a length above int.MaxValue turns negative and the array
    /// allocation throws OverflowException.
    /// </summary>
    internal static byte[] bufferToPlatformArray(AutoBuffer* autoBuffer)
    {
        void* data = AutoBufferPtr(autoBuffer, 0);
        int length = unchecked((int)AutoBufferLength(autoBuffer));
        if (data == null)
        {
            return new byte[0];
        }
        byte[] bytes = new byte[length];
        // Bytes are copied one at a time from data + i. A length of 0 with a non-null pointer also
        // gives an empty array.
        for (int i = 0; i < length; i = unchecked(i + 1))
        {
            bytes[i] = *(byte*)(i + (nint)data);
        }
        return bytes;
    }

    /// <summary>
    /// Returns false when no callback is registered.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool MakesureAuthed(uwpStnCallback* p)
    {
        mars.ICallback_Comm callBack = mars.Runtime2Cs_Comm.Singleton().GetCallBack();

        if (null == callBack)
            return false;
        return callBack.MakesureAuthed();
    }

    internal static void TrafficData(uwpStnCallback* p, int _send, int _recv)
    {
    }

    /// <summary>
    /// Only the command id, cast unchecked to int, and a managed copy of the body reach the
    /// callback. The channel id, task id and extend buffer are not passed on. Nothing happens when
    /// no callback is registered.
    /// </summary>
    internal static void OnPush(uwpStnCallback* p, ulong _channel_id, uint _cmdid, uint _taskid, AutoBuffer* _body, AutoBuffer* _extend)
    {
        mars.ICallback_Comm callBack = mars.Runtime2Cs_Comm.Singleton().GetCallBack();
        if (null != callBack)
        {
            byte[] data = bufferToPlatformArray(_body);
            callBack.OnPush(unchecked((int)_cmdid), data);
        }
    }

    /// <summary>
    /// The current error code goes in and the callback's nErrCode is written back. The returned
    /// managed bytes are appended to outbuffer, and extend is not filled. With no callback it
    /// returns false and writes none of the outputs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool Req2Buf(uwpStnCallback* p, uint _taskid, void* _user_context, AutoBuffer* outbuffer, AutoBuffer* extend, int* error_code, int channel_select)
    {
        mars.ICallback_Comm callBack = mars.Runtime2Cs_Comm.Singleton().GetCallBack();
        if (null == callBack)
            return false;
        mars.Req2BufRet req2BufRet = callBack.Req2Buf(unchecked((int)_taskid), _user_context, *(int*)error_code, channel_select);
        *(int*)error_code = req2BufRet.nErrCode;
        appendPlatfomrBufferToAutoBuffer(outbuffer, req2BufRet.outbuffer);
        return req2BufRet.bRet;
    }

    /// <summary>
    /// Converts the input buffer to managed bytes, passes the error code through in both directions
    /// as Req2Buf does, and returns the callback's bRet. Returns 0 and leaves *_error_code alone
    /// when no callback is registered.
    /// </summary>
    internal static int Buf2Resp(uwpStnCallback* p, uint _taskid, void* _user_context, AutoBuffer* _inbuffer, AutoBuffer* _extend, int* _error_code, int _channel_select)
    {
        mars.ICallback_Comm callBack = mars.Runtime2Cs_Comm.Singleton().GetCallBack();
        if (null == callBack)
            return 0;
        byte[] data = bufferToPlatformArray(_inbuffer);
        mars.Buf2RespRet buf2RespRet = callBack.Buf2Resp(unchecked((int)_taskid), _user_context, data, *(int*)_error_code, _channel_select);
        *(int*)_error_code = buf2RespRet.nErrCode;
        return buf2RespRet.bRet;
    }

    /// <summary>
    /// The task id is cast unchecked to int. Returns 0 when no callback is registered.
    /// </summary>
    internal static int OnTaskEnd(uwpStnCallback* p, uint _taskid, void* _user_context, int _error_type, int _error_code)
    {
        mars.ICallback_Comm callBack = mars.Runtime2Cs_Comm.Singleton().GetCallBack();

        if (null == callBack)
            return 0;
        return callBack.OnTaskEnd(unchecked((int)_taskid), _user_context, _error_type, _error_code);
    }

    internal static void ReportConnectStatus(uwpStnCallback* p, int status, int longlink_status)
    {
        mars.ICallback_Comm callBack = mars.Runtime2Cs_Comm.Singleton().GetCallBack();
        if (null != callBack)
        {
            callBack.ReportConnectStatus(status, longlink_status);
        }
    }

    /// <summary>
    /// Fills three outputs from one callback result: cmdid, the identify bytes appended to
    /// identify_buffer, and the hash bytes appended to buffer_hash. nRet is returned. Without a
    /// callback nothing is written and 0 is returned.
    /// </summary>
    internal static int GetLonglinkIdentifyCheckBuffer(uwpStnCallback* p, AutoBuffer* identify_buffer, AutoBuffer* buffer_hash, int* cmdid)
    {
        mars.ICallback_Comm callBack = mars.Runtime2Cs_Comm.Singleton().GetCallBack();
        if (null == callBack)
            return 0;
        mars.GetLonglinkIdentifyRet longlinkIdentifyCheckBuffer = callBack.GetLonglinkIdentifyCheckBuffer();
        *(int*)cmdid = longlinkIdentifyCheckBuffer.cmdid;
        appendPlatfomrBufferToAutoBuffer(identify_buffer, longlinkIdentifyCheckBuffer.identify_buffer);
        appendPlatfomrBufferToAutoBuffer(buffer_hash, longlinkIdentifyCheckBuffer.buffer_hash);
        return longlinkIdentifyCheckBuffer.nRet;
    }

    /// <summary>
    /// Both buffers are copied into managed arrays before the call. Returns false when no callback
    /// is registered.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool OnLonglinkIdentifyResponse(uwpStnCallback* p, AutoBuffer* response_buffer, AutoBuffer* identify_buffer_hash)
    {
        mars.ICallback_Comm callBack = mars.Runtime2Cs_Comm.Singleton().GetCallBack();
        if (null == callBack)
            return false;

        byte[] data = bufferToPlatformArray(response_buffer);
        byte[] identify_buffer_hash2 = bufferToPlatformArray(identify_buffer_hash);
        return callBack.OnLonglinkIdentifyResponse(data, identify_buffer_hash2);
    }

    internal static void RequestSync(uwpStnCallback* p)
    {
        mars.ICallback_Comm callBack = mars.Runtime2Cs_Comm.Singleton().GetCallBack();
        if (null != callBack)
        {
            callBack.RequestSync();
        }
    }

    /// <summary>
    /// The three report methods here have empty bodies, so these reports go no further.
    /// </summary>
    internal static void ReportLonglinkError(uwpStnCallback* p, mars.stn.ErrCmdType _err_type, int _err_code, std.@string* _ip, ushort _port, ulong last_noop_rtt, ulong recv_elapsetime)
    {
    }

    internal static void ReportRtt(uwpStnCallback* p, ulong rtt)
    {
    }

    internal static void ReportCacheMiss(uwpStnCallback* p, [MarshalAs(UnmanagedType.U1)] bool miss)
    {
    }

    /// <summary>
    /// Returns false when no callback is registered.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLogoned(uwpStnCallback* p)
    {
        mars.ICallback_Comm callBack = mars.Runtime2Cs_Comm.Singleton().GetCallBack();
        if (null == callBack)
            return false;

        return callBack.IsLogoned();
    }

    internal static void PushBackString(std.string_vector* p, std.@string* _Val)
    {
        std.@string* last = (std.@string*)(*(int*)((nint)p + 4));
        bool inside;
        std.@string* first;
        std.@string* slot;
        std.@string* source;
        std.@string* where;
        // _Val counts as inside when first <= _Val < last. The spare capacity beyond last is
        // outside, so a pointer there takes the second branch.
        if (_Val < last && (uint)(*(int*)p) <= (nuint)_Val)
        {
            inside = true;
        }
        else
        {
            inside = false;
        }
        if (inside)
        {
            first = (std.@string*)(*(int*)p);
            // The element's index is kept instead of its address, so after GrowStringVector runs on
            // a full vector the source is found again from the current first pointer. For example,
            // _Val at first + 48 gives index 2, which is read back as the new first + 48.
            nint index = ((nint)_Val - (nint)first) / 24;
            // The vector is full when last equals end, and GrowStringVector is asked for room for
            // one more element before the slot is located.
            if ((int)last == *(int*)((nint)p + 8))
            {
                GrowStringVector(p, 1U);
            }
            // The slot address is read again after any growth, because the last pointer read at
            // entry may refer to the block that growth replaced.
            slot = (std.@string*)(*(int*)((nint)p + 4));
            source = (std.@string*)(index * 24 + *(int*)p);
            where = slot;
            bool constructed = false;
            // where and slot both name the new slot, and the finally calls delete on them only when
            // CopyConstructString did not finish. last is advanced only after the copy succeeds, so
            // a failed copy adds no element.
            try
            {
                if (slot == null)
                {
                    constructed = true;
                }
                else
                {
                    CopyConstructString(slot, source);
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    delete(where, slot);
                }
            }
            *(int*)((nint)p + 4) += 24;
        }
        else
        {
            // A value from outside the vector does not move when GrowStringVector runs, so it is
            // used directly.
            if ((int)last == *(int*)((nint)p + 8))
            {
                GrowStringVector(p, 1U);
            }
            // The new string is copy-constructed into the slot at last, and last moves on by one
            // 24-byte element only after that call returns.
            AllocatorConstructStringCopy((std.lp*)p, (std.@string*)(*(int*)((nint)p + 4)), _Val);
            *(int*)((nint)p + 4) += 24;
        }
    }

    /// <summary>
    /// Takes over all three pointers and zeroes the source, so only p refers to the block
    /// afterwards.
    /// </summary>
    internal static std.string_vector* ConstructStringVector(std.string_vector* p, std.string_vector* _Right)
    {
        *(int*)p = *(int*)_Right;
        *(int*)((nint)p + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)p + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
        return p;
    }

    internal static void DestroyStringRange(std.string_vector* p, std.@string* A_0, std.@string* A_1)
    {
    }

    /// <summary>
    /// True only when first &lt;= _Ptr &lt; last. The end address and spare capacity are outside.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool StringVectorContains(std.string_vector* p, std.@string* _Ptr)
    {
        byte result;
        if ((nuint)_Ptr < (uint)(*(int*)((nint)p + 4)) && (uint)(*(int*)p) <= (nuint)_Ptr)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result != 0;
    }

    /// <summary>
    /// Same transfer as the moving ConstructStringVector. p's previous pointers are overwritten
    /// without being freed, so p must not own a block when this runs.
    /// </summary>
    internal static void MoveStringVector(std.string_vector* p, std.string_vector* _Right, std.bn __unnamed001)
    {
        *(int*)p = *(int*)_Right;
        *(int*)((nint)p + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)p + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
    }

    internal static void SwapJq(std.jq* p, std.jq* _Right)
    {
    }

    internal static std.@string* AddressOfString(std.@string* _Val) => _Val;

    /// <summary>
    /// The allocator pointer is reinterpreted as std.lp and the copy is done by
    /// AllocatorConstructStringCopy into _Ptr.
    /// </summary>
    internal static void ConstructStringInPlace(std.jr* p, std.@string* _Ptr, std.@string* r)
    {
        AllocatorConstructStringCopy((std.lp*)p, _Ptr, r);
    }

    internal static void ConstructStringMove(std.jr* p, std.@string* _Ptr, std.@string* r)
    {
        AllocatorConstructStringMove((std.lp*)p, _Ptr, r);
    }

    internal static std.jr* ForwardJr(std.jr* _Arg) => _Arg;

    internal static std.jq* ConstructJqWithAllocator(std.jq* p, std.jr* _Al)
    {
        *(int*)p = 0;
        *(int*)((nint)p + 4) = 0;
        *(int*)((nint)p + 8) = 0;
        return p;
    }

    internal static std.string_vector* MoveStringVectorRef(std.string_vector* _Arg) => _Arg;

    internal static std.@string* ForwardStringValue(std.@string* _Arg) => _Arg;

    internal static void ConstructStringInPlace(std.lp* _Al, std.@string* _Ptr, std.@string* p)
    {
        AllocatorConstructStringCopy(_Al, _Ptr, p);
    }

    internal static std.@string* MoveStringValue(std.@string* _Arg) => _Arg;

    internal static void ConstructStringMove(std.lp* _Al, std.@string* _Ptr, std.@string* p)
    {
        AllocatorConstructStringMove(_Al, _Ptr, p);
    }

    internal static std.jr* MoveJr(std.jr* _Arg) => _Arg;

    internal static std.kw* ConstructKwWithAllocator(std.kw* p, std._One_then_variadic_args_t __unnamed000, std.jr* _Val1)
    {
        *(int*)p = 0;
        *(int*)((nint)p + 4) = 0;
        *(int*)((nint)p + 8) = 0;
        return p;
    }

    internal static std.jr* ConstructJr(std.jr* p, std.jr* _Right) => p;

    [SpecialName]
    internal static std.lp* ConstructLp(std.lp* p, std.lp* A_0) => p;

    /// <summary>
    /// Both exceptions are kept in one ModuleLoadExceptionHandlerException, so the load failure is
    /// not lost behind the later error.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Registers handler with the module uninitializer. InitializeUninitializer uses it for
    /// DomainUnload.
    /// </summary>
    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Reads the 16 bytes in GUID field order: a 4-byte value at 0, 2-byte values at 4 and 6, then
    /// single bytes at offsets 8 through 15.
    /// </summary>
    [SecuritySafeCritical]
    internal static Guid ToGuid(_GUID* guid)
    {
        return new Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        return __scrt_native_dllmain_reason > 1;
    }

    [SecuritySafeCritical]
    internal static int DefaultDomainKeepAlive(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }
    
    /// <summary>
    /// True in two cases: bld() holds and ajm is false, or ble() holds, ajt is false and the native
    /// startup state is 0. ExitCallback sets ajm and ajt to false, which reopens both cases.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    [SecuritySafeCritical]
    internal static bool NeedsNativeInitialization() => bld() && !ajm || ble() && !ajt && __scrt_current_native_startup_state == 0;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetInitializedFlag() => initializedFlag;

    /// <summary>
    /// These seven Reset methods each return one of the progress fields or flags declared at the
    /// top to zero or false.
    /// </summary>
    internal static void ResetUnloadHandlerArmed()
    {
        unloadHandlerArmed = 0;
    }

    internal static void ResetUninitializedFlag()
    {
        uninitializedFlag = 0;
    }

    internal static void ResetDefaultDomainFlag()
    {
        isDefaultDomain = false;
    }

    internal static void ResetPerAppDomainProgress()
    {
        perAppDomainProgress = 0;
    }

    internal static void ResetPerProcessProgress()
    {
        perProcessProgress = 0;
    }

    internal static void ResetVtablesProgress()
    {
        vtablesProgress = 0;
    }

    internal static void ResetNativeProgress()
    {
        nativeProgress = 0;
    }

    /// <summary>
    /// The message is stored in the gcroot before blh runs. InitializeLanguageSupport's handler
    /// builds its ModuleLoadException from whatever string the gcroot holds when the failure
    /// happens.
    /// </summary>
    [SecuritySafeCritical]
    internal static void InitializeDefaultAppDomain(LanguageSupport* p)
    {
        SetGcRootString((gcroot*)p, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        blh();
    }

    /// <summary>
    /// As with InitializeDefaultAppDomain, the message is set first, so a failure while registering
    /// DomainUnload is reported with this text.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void InitializeUninitializer(LanguageSupport* p)
    {
        SetGcRootString((gcroot*)p, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new EventHandler(DomainUnload));
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback and sets ajm to false. If ajq is set, it then calls _cexit, resets the
    /// native startup state to uninitialized and clears ajq. ajt is set to false last, and the
    /// cookie is not read.
    /// </summary>
    [SecurityCritical]
    internal static int ExitCallback(void* cookie)
    {
        _exit_callback();
        ajm = false;
        if (ajq)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            ajq = false;
        }
        ajt = false;
        return 0;
    }

    /// <summary>
    /// Runs at most once. It needs unloadHandlerArmed to be set, and the Interlocked.Exchange on
    /// uninitializedFlag lets only the first caller through even when unload events race. As in
    /// Cleanup, the caller that takes moduleLoadCount to zero runs bly after the exit callbacks.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    [SecurityCritical]
    internal static void DomainUnload(object sender, EventArgs e)
    {
        if (unloadHandlerArmed != 0 && Interlocked.Exchange(ref uninitializedFlag, 1) == 0)
        {
            bool isLast = Interlocked.Decrement(ref moduleLoadCount) == 0;
            RunAppExitCallback();
            if (isLast)
            {
                bly();
            }
        }
    }

    /// <summary>
    /// Undoes the moduleLoadCount increment of a failed load. Whether this call brought
    /// moduleLoadCount to zero is decided before RunAppExitCallback, and only that caller runs bly
    /// afterwards. An exception raised here is wrapped together with the original load failure.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void Cleanup(LanguageSupport* p, Exception innerException)
    {
        try
        {
            bool isLast = Interlocked.Decrement(ref moduleLoadCount) == 0;
            RunAppExitCallback();
            if (isLast)
            {
                bly();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedModuleLoadException(innerException, nestedException);
        }
    }

    /// <summary>
    /// The LanguageSupport object is used as a gcroot. ConstructLanguageSupport must run before any
    /// Set or Get on it, and DestroyLanguageSupport frees the handle.
    /// </summary>
    [SecurityCritical]
    internal static LanguageSupport* ConstructLanguageSupport(LanguageSupport* p)
    {
        ConstructGcRoot((gcroot*)p);
        return p;
    }

    [SecurityCritical]
    internal static void DestroyLanguageSupport(LanguageSupport* p)
    {
        FreeGcRoot((gcroot*)p);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void InitializeLanguageSupport(LanguageSupport* p)
    {
        bool incremented = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetGcRootString((gcroot*)p, "The C++ module failed to load.\n");
            // The increment sits in the finally of an empty try inside a constrained region, so a
            // thread abort cannot fall between incrementing moduleLoadCount and setting incremented.
            // The catch then uses incremented to know whether the count has to be undone.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref moduleLoadCount);
                incremented = true;
            }
            // blv runs only after the count has been taken, so any exception from it reaches the
            // catch with incremented set.
            blv(p);
        }
        catch (Exception innerException)
        {
            // Cleanup runs only when the increment happened. Its decrement would otherwise leave
            // moduleLoadCount one lower than the number of successful increments.
            if (incremented)
            {
                Cleanup(p, innerException);
            }
            // The message passed on is the gcroot's current string. A step that stored its own
            // message before failing is reported with that text instead of the default set above.
            ThrowModuleLoadException(GetGcRootString((gcroot*)p), innerException);
        }
    }

    /// <summary>
    /// The handle is rebuilt from the int at p, and its target is cast to string. A target of
    /// another type throws InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static string GetGcRootString(gcroot* p)
    {
        IntPtr intPtr = new IntPtr(*(int*)p);
        GCHandle gcHandle = (GCHandle)intPtr;
        return (string)gcHandle.Target;
    }

    /// <summary>
    /// Replaces the target of the existing handle, so no new handle is allocated and the int at p
    /// stays the same.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static gcroot* SetGcRootString(gcroot* p, string t)
    {
        IntPtr intPtr = new IntPtr(*(int*)p);
        GCHandle gcHandle = (GCHandle)intPtr;
        gcHandle.Target = t;
        return p;
    }

    /// <summary>
    /// Zeroing the slot after Free keeps the released handle value from being converted again by
    /// GetGcRootString or freed a second time.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeGcRoot(gcroot* p)
    {
        IntPtr intPtr = new IntPtr(*(int*)p);
        GCHandle gcHandle = (GCHandle)intPtr;
        gcHandle.Free();
        *(int*)p = 0;
    }

    /// <summary>
    /// Allocates a normal handle with a null target. Its value is kept as a 32-bit int at p, and
    /// FreeGcRoot must release it.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static gcroot* ConstructGcRoot(gcroot* p)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)p = (int)intPtr.ToPointer();
        return p;
    }

    /// <summary>
    /// Forwards to the uint overload, converting the count unchecked, so a negative count becomes a
    /// large unsigned one.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void __ehvec_dtor(void* ptr, uint size, int count, delegate*<void*, void> destructor)
    {
        __ehvec_dtor(ptr, size, unchecked((uint)count), destructor);
    }

    /// <summary>
    /// Returns the handle boxed as a ValueType, or null when lockHandle holds nothing.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static ValueType GetLockHandleValue()
    {
        if (lockHandle != null)
        {
            IntPtr iPtr = new IntPtr(lockHandle);
            return (ValueType)GCHandle.FromIntPtr(iPtr);
        }
        return null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void SetLockObject(object value)
    {
        // lockHandle is cleared before the new object is passed to StoreLockObject.
        lockHandle = null;
        StoreLockObject(value);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockInitialized()
    {
        return GetLockObject() != null;
    }

    /// <summary>
    /// The first reference creates the lock object and resets the count, and each later call only
    /// increments it. Every call must be balanced by RemoveLockReference, which calls
    /// ClearLockObject when the count reaches zero.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void AddLockReference()
    {
        if (!IsLockInitialized())
        {
            SetLockObject(new object());
            lockRefCount = 0;
        }
        lockRefCount++;
    }

    /// <summary>
    /// Each call undoes one AddLockReference, and the lock object is cleared only when the count
    /// reaches exactly zero.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void RemoveLockReference()
    {
        if (--lockRefCount == 0)
        {
            ClearLockObject();
        }
    }

    /// <summary>
    /// Needs an existing lock object. TryEnterLock and TryExitLock check IsLockInitialized before
    /// calling these.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterLock()
    {
        Monitor.Enter(GetLockObject());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLock()
    {
        Monitor.Exit(GetLockObject());
    }

    /// <summary>
    /// Enters only when a lock object exists and reports whether it did. A false result means no
    /// lock is held and TryExitLock must not be expected to release one.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        bool result = false;
        if (IsLockInitialized())
        {
            EnterLock();
            result = true;
        }
        return result;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    [SecurityCritical]
    internal static bool TryExitLock()
    {
        bool result = false;
        if (IsLockInitialized())
        {
            ExitLock();
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Adds one reference and reports whether a lock object exists afterwards. Each call must be
    /// matched by one ReleaseLock.
    /// </summary>
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    [DebuggerStepThrough]
    internal static bool InitializeLock()
    {
        AddLockReference();
        return IsLockInitialized();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLock()
    {
        RemoveLockReference();
    }

    /// <summary>
    /// Appends func to an exit list whose begin and end pointers are kept encoded and whose
    /// capacity is counted in 4-byte entries. Returns -1 for a null func, when no lock object
    /// exists, or when memory runs out, and 0 once func has been stored. The pointers are decoded,
    /// updated and encoded again while the lock is held.
    /// </summary>
    [SecurityCritical]
    internal static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
    {
        if (func == null)
        {
            return -1;
        }
        delegate*<void> registered = null;
        if (TryEnterLock())
        {
            try
            {
                try
                {
                    delegate*<void>* begin = (delegate*<void>*)DecodePointer((void*)(*(int*)__ponexitbegin_e));
                    delegate*<void>* end = (delegate*<void>*)DecodePointer((void*)(*(int*)__ponexitend_e));
                    // Bytes in use between begin and end. Shifted right by two, this gives the
                    // number of 4-byte entries.
                    int usedBytes = (int)((nint)end - (nint)begin);
                    // The list is full when the used entries reach the capacity. With capacity 32
                    // and 128 bytes used, 32 - 1 < 32 triggers growth, while 31 entries give 31 <
                    // 31 and no growth.
                    if (*__pexit_list_size - 1U < (uint)usedBytes >> 2)
                    {
                        try
                        {
                            // Growth adds the current byte size, capped at 2048 bytes. 32 entries
                            // (128 bytes) grow to 256 bytes, while 1024 entries (4096 bytes) grow
                            // by 2048 to 6144. The entry count grows by the matching amount,
                            // capped at 512.
                            uint bytes = *__pexit_list_size * 4U;
                            uint growBytes;
                            if (bytes < 2048U)
                            {
                                growBytes = bytes;
                            }
                            else
                            {
                                growBytes = 2048U;
                            }
                            IntPtr block = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr(unchecked((int)(bytes + growBytes))));
                            // end is rebuilt from the new block plus the old used byte count,
                            // because ReAllocHGlobal may return a different address than begin.
                            end = (delegate*<void>*)((nint)block.ToPointer() + usedBytes);
                            begin = (delegate*<void>*)block.ToPointer();
                            uint capacity = *__pexit_list_size;
                            uint growEntries;
                            if (512U < capacity)
                            {
                                growEntries = 512U;
                            }
                            else
                            {
                                growEntries = capacity;
                            }
                            *__pexit_list_size = capacity + growEntries;
                        }
                        catch (OutOfMemoryException)
                        {
                            // If the larger reallocation throws OutOfMemoryException, a smaller
                            // one of four more entries (16 bytes) is tried. If that also throws,
                            // the outer handler leaves registered null and -1 is returned.
                            IntPtr smallerBlock = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr(unchecked((int)(*__pexit_list_size * 4U + 16U))));
                            end = (delegate*<void>*)((nint)smallerBlock.ToPointer() - (nint)begin + (nint)end);
                            begin = (delegate*<void>*)smallerBlock.ToPointer();
                            *__pexit_list_size = *__pexit_list_size + 4U;
                        }
                    }
                    *(int*)end = (int)(void*)func;
                    end = (delegate*<void>*)((nint)end + 4);
                    // registered is set only after func has been stored, so an
                    // OutOfMemoryException before this point leaves it null and the call returns
                    // -1.
                    registered = func;
                    *(int*)__ponexitbegin_e = (int)EncodePointer(begin);
                    *(int*)__ponexitend_e = (int)EncodePointer(end);
                }
                catch (OutOfMemoryException)
                {
                }
            }
            finally
            {
                // Runs on every path out of the try, including exceptions other than
                // OutOfMemoryException, which are not caught here and propagate after the lock is
                // released.
                TryExitLock();
            }
            if (registered != null)
            {
                return 0;
            }
        }
        return -1;
    }

    /// <summary>
    /// 128 bytes hold 32 four-byte entries. Begin and end start equal, so the list is empty.
    /// Returns 1 only when InitializeLock reports a lock object, and 0 otherwise without
    /// allocating.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static int _initatexit_m()
    {
        int result = 0;
        if (InitializeLock())
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            __onexitbegin_m = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size = 32U;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same setup as _initatexit_m for the app-domain list, but it returns 1 even when
    /// InitializeLock reports no lock object and nothing was allocated.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static int _initatexit_app_domain()
    {
        if (InitializeLock())
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32U;
        }
        return 1;
    }

    /// <summary>
    /// Takes the handle of the module that contains ThisModule.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// The pointer value is reinterpreted as a metadata token, resolved to a method in this module,
    /// and that method's native entry point is returned.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        ModuleHandle moduleHandle = GetModuleHandle();
        RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
        IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
