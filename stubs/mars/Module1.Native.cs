// Stand-in for the native half of Module1: the C runtime, the native Mars functions and the
// module fields that Module1.cs calls, with signatures taken from its call sites. Memory and
// AutoBuffer functions do the real work (tasks and pushes pass through them); the C++ string,
// vector, boost and CRT start-up helpers are reached only from native code and have the
// plainest bodies.
using System.Runtime.InteropServices;
using CrtImplementationDetails;

internal unsafe static partial class Module1
{
    internal static uint clientVersion;
    internal static bool initializedFlag;
    internal static bool ajm;
    internal static int moduleLoadCount;
    internal static bool ajq;
    internal static bool ajt;
    internal static delegate*<void>* __onexitbegin_m;
    internal static uint __exit_list_size;
    internal static delegate*<void>* __onexitend_m;
    internal static uint kCmdid_heart_beat = 6;
    internal static uint kCmdid_signal = 243;
    internal static uint kTaskId_push = 0;
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    internal static int __scrt_native_dllmain_reason;
    private static object sLockObject;

    internal static void* memmove(void* dest, void* src, uint count)
    {
        Buffer.MemoryCopy(src, dest, count, count);
        return dest;
    }

    internal static void* @new(uint size) => Marshal.AllocHGlobal((int)size).ToPointer();

    internal static void delete(void* ptr) => Marshal.FreeHGlobal((IntPtr)ptr);

    internal static void delete(void* ptr, uint size) => Marshal.FreeHGlobal((IntPtr)ptr);

    internal static void* NewArray(uint size) => @new(size);

    internal static void DeleteArray(void* ptr) => delete(ptr);

    /// <summary>
    /// Returns the pointer unchanged, so DecodePointer of any value is that same value. Windows
    /// EncodePointer instead encodes the pointer with a per-process value.
    /// </summary>
    internal static void* EncodePointer(void* ptr) => ptr;

    internal static void* DecodePointer(void* ptr) => ptr;

    /// <summary>
    /// The AutoBuffer's data from the given offset, or null for an empty buffer.
    /// </summary>
    internal static void* AutoBufferPtr(AutoBuffer* buffer, int offset) => buffer->data == null ? null : buffer->data + offset;

    internal static uint AutoBufferLength(AutoBuffer* buffer) => buffer->length;

    internal static void appendPlatfomrBufferToAutoBuffer(AutoBuffer* buffer, byte[] data)
    {
        if (data == null || data.Length == 0)
        {
            return;
        }
        uint length = buffer->length + (uint)data.Length;
        if (length > buffer->capacity)
        {
            buffer->data = (byte*)(buffer->data == null ? Marshal.AllocHGlobal((int)length) : Marshal.ReAllocHGlobal((IntPtr)buffer->data, (IntPtr)length));
            buffer->capacity = length;
        }
        Marshal.Copy(data, 0, (IntPtr)(buffer->data + buffer->length), data.Length);
        buffer->length = length;
    }

    internal static void FreeAutoBuffer(AutoBuffer* buffer)
    {
        if (buffer->data != null)
        {
            Marshal.FreeHGlobal((IntPtr)buffer->data);
        }
        *buffer = default;
    }

    internal static void StoreLockObject(object value) => sLockObject = value;

    internal static object GetLockObject() => sLockObject;

    internal static void ClearLockObject() => sLockObject = null;

    /// <summary>
    /// Returns without throwing here. The C++ runtime helper throws std::bad_array_new_length.
    /// </summary>
    internal static void ThrowBadArrayNewLength() { }
    /// <summary>
    /// Returns to its caller here. The CRT version reports an invalid parameter and ends the
    /// process without returning.
    /// </summary>
    internal static void _invalid_parameter_noinfo_noreturn() { }
    internal static void __ExceptionPtrCopy(std.exception_ptr* p, std.exception_ptr* rhs) { }
    internal static void __ExceptionPtrDestroy(std.exception_ptr* p) { }
    internal static void __ehvec_dtor(void* ptr, uint size, uint count, delegate*<void*, void> destructor) { }
    internal static void _app_exit_callback() { }
    internal static void _exit_callback() { }
    /// <summary>
    /// Does nothing here. The CRT _cexit runs the registered atexit handlers and flushes streams
    /// without ending the process.
    /// </summary>
    internal static void _cexit() { }
    internal static void ReleaseCountedBase(mars_boost.detail.sp_counted_base* pi) { }
    internal static void ClearStringVector(std.string_vector* p) { }
    internal static void ResizeStringVector(std.string_vector* p, uint count) { }
    internal static void CopyConstructString(std.@string* p, std.@string* right) { }
    internal static void TidyWStringVector(std.wstring_vector* p) { }
    internal static void TidyStringVector(std.string_vector* p) { }
    internal static void GrowStringVector(std.string_vector* p, uint count) { }
    internal static void TidyWString(std.wstring* p, bool built, uint size) { }
    internal static std.wstring* AssignWStringRange(std.wstring* p, char* ptr, uint count) => p;
    internal static void TidyString(std.@string* p, bool built, uint size) { }
    internal static std.@string* AssignStringRange(std.@string* p, sbyte* ptr, uint count) => p;
    internal static std.@string* AssignStringRange(std.@string* p, std.@string* right, uint offset, uint count) => p;
    internal static void ValueConstructStrings(std.@string* first, uint count, std.jr* al, std.bu tag) { }
    internal static std.wstring* UninitializedMoveWStrings(std.wstring* first, std.wstring* last, std.wstring* dest, std.ih* al) => dest;
    internal static std.@string* UninitializedMoveStrings(std.@string* first, std.@string* last, std.@string* dest, std.jr* al) => dest;
    internal static void CopyInto(mars_boost.detail.variant.copy_into* visitor, mars_boost.ec* operand, int tag) { }
    internal static void CopyInto(mars_boost.detail.variant.copy_into* visitor, mars_boost.signals2.detail.foreign_void_shared_ptr* operand, int tag) { }
    internal static void CopyInto(mars_boost.detail.variant.copy_into* visitor, mars_boost.eb* operand, int tag) { }
    internal static void CopyInto(mars_boost.detail.variant.copy_into* visitor, mars_boost.ef* operand, int tag) { }
    internal static void CopyInto(mars_boost.detail.variant.copy_into* visitor, mars_boost.signals2.detail.foreign_void_weak_ptr* operand, int tag) { }
    internal static void LonglinkPackImpl(int channel, uint cmdid, uint seq, AutoBuffer* body, AutoBuffer* extension, AutoBuffer* packed, mars.stn.longlink_tracker* tracker) { }
    internal static void ResizeString(std.@string* p, uint size, sbyte ch) { }
    internal static void ShortlinkPackImpl(int channel, std.@string* url, std.ts* headers, AutoBuffer* body, AutoBuffer* extension, AutoBuffer* outBuffer, mars.stn.shortlink_tracker* tracker) { }
    internal static void IncrementMapConstIterator(std.tx* p) { }
    internal static void AllocatorConstructStringCopy(std.lp* al, std.@string* ptr, std.@string* value) { }
    internal static void AllocatorConstructStringMove(std.lp* al, std.@string* ptr, std.@string* value) { }
    internal static bool bld() => false;
    internal static bool ble() => false;
    internal static void blh() { }
    internal static void blv(LanguageSupport* p) { }
    internal static void bly() { }
    internal static void AssignManagedString(int p, string text) { }
}
