using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using Standard;
using msclr.interop;
using ModuleSupport;
using p2p;

internal static partial class Module1
{
    /// <summary>
    /// Latch for unload handling: OnAppDomainUnload swaps it from 0 to 1 with Interlocked.Exchange,
    /// so only the first call that sees 0 runs the exit work, and ResetUnloadStarted puts it back
    /// to 0. [FixedAddressValueType] keeps this static at one address for the life of the module.
    /// </summary>
    [FixedAddressValueType]
    internal static int unloadStarted;

    /// <summary>
    /// Startup stage marker; within this class it is only written by ResetStartupProgress, which
    /// sets Progress.NotStarted.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress startupProgress;

    /// <summary>
    /// Shutdown stage marker, reset to Progress.NotStarted by ResetShutdownProgress; no method here
    /// reads it.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress shutdownProgress;

    /// <summary>
    /// Gate for OnAppDomainUnload: while this is 0 the handler returns at once and, because of the
    /// short-circuit, does not even touch unloadStarted. ResetHandlerRegistered clears it back to
    /// 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int handlerRegistered;

    /// <summary>
    /// Initialization flag that ResetInitialized clears; no method in this class sets it to true.
    /// </summary>
    [FixedAddressValueType]
    internal static bool isInitialized;

    /// <summary>
    /// Init stage marker, reset to Progress.NotStarted by ResetInitProgress.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress initProgress;

    /// <summary>
    /// Exit stage marker, reset to Progress.NotStarted by ResetExitProgress.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress exitProgress;

    /// <summary>
    /// End pointer of the app-domain exit list. _initatexit_app_domain sets it equal to the begin
    /// pointer, so no span lies between them when the list is set up.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw value that GetThreadStateValue turns into a GCHandle when non-null; SetThreadStateValue
    /// clears it to null before storing a new state value.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void* stateHandle;

    /// <summary>
    /// Nesting count for the state lock object: IncrementLockDepth raises it (starting from 0 when
    /// a new lock object is made), and DecrementLockDepth lowers it and clears the lock object when
    /// it reaches 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockDepth;

    /// <summary>
    /// Capacity of the app-domain exit list in entries: 32 for the 256-byte block that
    /// _initatexit_app_domain allocates, which is 8 bytes per function-pointer entry.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Start of the app-domain exit list, stored in encoded form through EncodePointer, so any
    /// reader must pass it through DecodePointer before dereferencing it.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Windows DecodePointer reverses EncodePointer within the same process; the encoded exit-list
    /// pointers need it before they can be used as addresses.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void* DecodePointer(void* _Ptr);

    /// <summary>
    /// Windows EncodePointer returns an encoded form of the pointer; the _initatexit methods store
    /// the exit-list buffer only in this form.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    /// <summary>
    /// Native routine that reports an invalid parameter and does not return to the caller.
    /// </summary>
    [DllImport("vcruntime140d.dll", EntryPoint = "?_invalid_parameter_noinfo_noreturn@@YAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    /// <summary>
    /// Imports from the debug C++ runtime for C++ exception objects crossing managed frames: this
    /// one queries the size of the exception object, and the following ones throw, detect rethrows,
    /// register and unregister objects, and filter.
    /// </summary>
    [DllImport("vcruntime140d.dll", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    /// <summary>
    /// Raises a C++ exception from an object pointer and its throw-info record; control does not
    /// come back to the caller normally.
    /// </summary>
    [DllImport("vcruntime140d.dll", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("ucrtbased.dll", EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxDetectRethrow(void* p0);

    [DllImport("ucrtbased.dll", EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("ucrtbased.dll", EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// Destroys an exception_ptr in place; DestroyExceptionPtr is the only caller here.
    /// </summary>
    [DllImport("ucrtbased.dll", EntryPoint = "__ExceptionPtrDestroy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __ExceptionPtrDestroy(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void delete(void* p0, ulong p1);

    /// <summary>
    /// Native unsized delete; it has no DllImport, so no library name is given for it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void delete(void* p0);

    /// <summary>
    /// Copies one exception-data record into another through the C++ runtime.
    /// </summary>
    [DllImport("vcruntime140d.dll", EntryPoint = "__std_exception_copy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

    [DllImport("ucrtbased.dll", EntryPoint = "??_R0?AV_Container_base0@std@@@8", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ContainerBaseTypeDescriptor(sbyte* p0);

    [DllImport("ucrtbased.dll", EntryPoint = "??_R0?AVfutex_tag@Z@@8", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void FutexTagTypeDescriptor(sbyte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void UnnamedNativeImport();

    /// <summary>
    /// Copies one exception_ptr into another; CopyExceptionPtr passes the destination first and the
    /// source second.
    /// </summary>
    [DllImport("ucrtbased.dll", EntryPoint = "__ExceptionPtrCopy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

    /// <summary>
    /// Native allocation of a byte count; the Create*Impl methods treat a null result as failure
    /// and return null rather than constructing.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* @new(ulong p0);

    [DllImport("ucrtbased.dll", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    /// <summary>
    /// C memmove copies bytes correctly even when the ranges overlap; CopyBytes calls it only for
    /// non-zero counts.
    /// </summary>
    [DllImport("vcruntime140d.dll", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* memmove(void* p0, void* p1, ulong p2);

    /// <summary>
    /// Sized native release of a block; the unsized overload below is what FreeBufferPointer uses.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ReleaseMemory(void* p0, ulong p1);

    [DllImport("vcruntime140d.dll", EntryPoint = "__std_exception_destroy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __std_exception_destroy(__std_exception_data* p0);

    /// <summary>
    /// Windows WideCharToMultiByte converts UTF-16 text to a code page; the arguments are code
    /// page, flags, source, source length, destination, destination size, default character and a
    /// used-default flag.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "WideCharToMultiByte", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    /// <summary>
    /// Native array allocation of a byte count; AllocateBufferPointer stores its result in a buffer
    /// slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* AllocateArray(ulong p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ReleaseMemory(void* p0);

    [DllImport("vcruntime140d.dll", EntryPoint = "_getFiberPtrId", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void FiberPtrIdImport();

    /// <summary>
    /// Second declaration with the same entry name as FiberPtrIdImport, but returning a pointer and
    /// with no DllImport.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* _getFiberPtrId();

    /// <summary>
    /// C runtime _cexit runs the runtime's exit processing without ending the process;
    /// RunExitCallback calls it only while nativeRuntimeInitialized is true.
    /// </summary>
    [DllImport("ucrtbased.dll", EntryPoint = "_cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    /// <summary>
    /// Windows Sleep suspends the calling thread for the given number of milliseconds.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    /// <summary>
    /// C abort ends the process at once, without normal exit processing.
    /// </summary>
    [DllImport("vcruntime140d.dll", EntryPoint = "abort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    /// <summary>
    /// Sets up the stack-protection cookie the C runtime checks on function return.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [DllImport("vcruntime140d.dll", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// C++ terminate ends the process through the current terminate handler.
    /// </summary>
    [DllImport("vcruntime140d.dll", EntryPoint = "terminate", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    /// <summary>
    /// Passes the object's own address to the runtime destroy routine; the storage itself is not
    /// freed here, so the caller still owns the memory.
    /// </summary>
    internal unsafe static void DestroyExceptionPtr(Standard.exception_ptr* self)
    {
        __ExceptionPtrDestroy((void*)self);
    }

    /// <summary>
    /// Copies _Rhs into self through the runtime and returns self so calls can be chained like an
    /// assignment.
    /// </summary>
    [SpecialName]
    internal unsafe static Standard.exception_ptr* CopyExceptionPtr(Standard.exception_ptr* self, Standard.exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy((void*)self, (void*)_Rhs);
        return self;
    }

    /// <summary>
    /// Placement form: returns _Where untouched and ignores _Size, so no memory is allocated and
    /// the caller must already own _Where.
    /// </summary>
    internal unsafe static void* @new(ulong _Size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// Copies _Count bytes from _First2 to _First1 and returns the destination. A count of 0
    /// returns _First1 without calling memmove; for a count of 5, memmove copies 5 bytes and
    /// returns _First1, as C memmove does.
    /// </summary>
    internal unsafe static sbyte* CopyBytes(sbyte* _First1, sbyte* _First2, ulong _Count)
    {
        sbyte* result;
        if (_Count == 0uL)
        {
            result = _First1;
        }
        else
        {
            result = (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
        }
        return result;
    }

    /// <summary>
    /// Copies a single byte from _Right to _Left; both pointers must be valid, as there is no null
    /// check.
    /// </summary>
    internal unsafe static void AssignByte(sbyte* _Left, sbyte* _Right)
    {
        *(_Left) = *(_Right);
    }

    /// <summary>
    /// Clears the first 8 bytes of self and never reads other, so a copy starts with a zeroed slot
    /// instead of the source's value.
    /// </summary>
    [SpecialName]
    internal unsafe static Standard._Container_base12* ConstructContainerBase(Standard._Container_base12* self, Standard._Container_base12* other)
    {
        *(long*)(self) = 0L;
        return self;
    }

    /// <summary>
    /// Copies the parent's first 8 bytes into self; a null parent leaves self exactly as it was.
    /// </summary>
    internal unsafe static void AdoptContainer(Standard._Iterator_base12* self, Standard._Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *(long*)(self) = *(long*)(_Parent);
        }
    }

    /// <summary>
    /// Returns self without reading other; no bytes are copied.
    /// </summary>
    [SpecialName]
    internal unsafe static Standard.bk* CopyConstructTag(Standard.bk* self, Standard.bk* other)
    {
        return self;
    }

    /// <summary>
    /// Returns self and copies nothing from other.
    /// </summary>
    internal unsafe static Networking.clr.ClrTestAssemblyResolver* CopyResolver(Networking.clr.ClrTestAssemblyResolver* self, Networking.clr.ClrTestAssemblyResolver* other)
    {
        return self;
    }

    /// <summary>
    /// Assignment that copies nothing: self is returned as it was.
    /// </summary>
    internal unsafe static Networking.clr.ClrTestAssemblyResolver* AssignResolver(Networking.clr.ClrTestAssemblyResolver* self, Networking.clr.ClrTestAssemblyResolver* other)
    {
        return self;
    }

    /// <summary>
    /// Converts the native path to a CLR string, builds a resolver from it and subscribes its
    /// OnAssemblyResolve to AppDomain.AssemblyResolve. Each call adds another subscriber, and the
    /// event keeps every resolver alive for as long as the subscription stays.
    /// </summary>
    internal unsafe static void RegisterAssemblyResolver(Standard.ak* i_currentPath)
    {
        var resolver = new Networking.clr.@internal.ClrTestAssemblyResolverImpl(Networking.clr.Marshal.ToClrString(i_currentPath));
        AppDomain.CurrentDomain.AssemblyResolve += new System.ResolveEventHandler(resolver.OnAssemblyResolve);
    }

    /// <summary>
    /// This initializer and the three after it leave their object untouched, so callers get no side
    /// effect from them.
    /// </summary>
    internal unsafe static void NoOpStreamInit(Standard.cx* self)
    {
    }

    internal unsafe static void NoOpStringInit(Standard.db* self)
    {
    }

    internal unsafe static void NoOpStringValInit(Standard.df* self)
    {
    }

    internal unsafe static void NoOpBufferInit(Standard.df._Bxty* self)
    {
    }

    /// <summary>
    /// Returns result unchanged; self and the tag are not used.
    /// </summary>
    internal unsafe static Standard.dg* SelectAllocator(Standard.dg* self, Standard.dg* result, Standard._Nil tag)
    {
        return result;
    }

    /// <summary>
    /// Returns the same address typed as Standard.dg*, so whatever is read through it starts at
    /// offset 0 of the Standard.cx object.
    /// </summary>
    internal unsafe static Standard.dg* GetAllocatorFromStream(Standard.cx* self)
    {
        return (Standard.dg*)(self);
    }

    /// <summary>
    /// Same offset-0 reinterpretation as GetAllocatorFromStream.
    /// </summary>
    internal unsafe static Standard.dg* GetAllocatorFromStreamAlt(Standard.cx* self)
    {
        return (Standard.dg*)(self);
    }

    /// <summary>
    /// Returns the Standard.db object's own address typed as Standard.dg*; no offset is added.
    /// </summary>
    internal unsafe static Standard.dg* GetAllocatorFromString(Standard.db* self)
    {
        return (Standard.dg*)(self);
    }

    /// <summary>
    /// Same offset-0 reinterpretation as GetAllocatorFromString.
    /// </summary>
    internal unsafe static Standard.dg* GetAllocatorFromStringAlt(Standard.db* self)
    {
        return (Standard.dg*)(self);
    }

    /// <summary>
    /// Returns self; _Al is not read.
    /// </summary>
    internal unsafe static Standard.dt* ConstructCharAllocator(Standard.dt* self, Standard.dt* _Al)
    {
        return self;
    }

    /// <summary>
    /// Releases _Count elements of 1 byte each at _Ptr through DeallocateElements; self is not
    /// read.
    /// </summary>
    internal unsafe static void CopyCharBuffer(Standard.dg* self, sbyte* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)_Ptr, _Count, 1uL);
    }

    /// <summary>
    /// Returns the Standard.cx address typed as the nested buffer type, again at offset 0.
    /// </summary>
    internal unsafe static Standard.df._Bxty* GetBufferFromStream(Standard.cx* self)
    {
        return (Standard.df._Bxty*)(self);
    }

    /// <summary>
    /// Offset-0 reinterpretation of a Standard.cx pointer as Standard.df*.
    /// </summary>
    internal unsafe static Standard.df* GetStringValFromStream(Standard.cx* self)
    {
        return (Standard.df*)(self);
    }

    internal unsafe static Standard.df* GetStringValFromStreamAlt(Standard.cx* self)
    {
        return (Standard.df*)(self);
    }

    /// <summary>
    /// Offset-0 reinterpretation of a Standard.db pointer as Standard.df*.
    /// </summary>
    internal unsafe static Standard.df* GetStringValFromString(Standard.db* self)
    {
        return (Standard.df*)(self);
    }

    internal unsafe static Standard.df* GetStringValFromStringAlt(Standard.db* self)
    {
        return (Standard.df*)(self);
    }

    /// <summary>
    /// Returns a fixed cap one below ulong.MaxValue whatever self holds.
    /// </summary>
    internal unsafe static ulong MaxSizeOfPath(Standard.ak* self)
    {
        return 18446744073709551614uL;
    }

    /// <summary>
    /// Returns self; nothing is copied from other.
    /// </summary>
    [SpecialName]
    internal unsafe static Standard.du* CopyCharTraits(Standard.du* self, Standard.du* other)
    {
        return self;
    }

    /// <summary>
    /// Same release as CopyCharBuffer: _Count one-byte elements at _Ptr, with the allocator
    /// argument unused.
    /// </summary>
    internal unsafe static void CopyCharBufferWithAlloc(Standard.dt* self, sbyte* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)_Ptr, _Count, 1uL);
    }

    /// <summary>
    /// Returns self; other is not read.
    /// </summary>
    [SpecialName]
    internal unsafe static Standard.dt* ConstructCharAllocatorCopy(Standard.dt* self, Standard.dt* other)
    {
        return self;
    }

    /// <summary>
    /// Returns ulong.MaxValue as the cap, whatever allocator or tag is passed.
    /// </summary>
    internal unsafe static ulong MaxSizeOfStream(Standard.dg* self, Standard._Nil tag)
    {
        return ulong.MaxValue;
    }

    /// <summary>
    /// Requests _Count elements of 1 byte through AllocateElements; such blocks go back through
    /// DeallocateElements with the same element size of 1.
    /// </summary>
    internal unsafe static sbyte* AllocateCharBuffer(Standard.dg* self, ulong _Count)
    {
        return (sbyte*)AllocateElements(_Count, 1uL, true);
    }

    /// <summary>
    /// ulong.MaxValue cap for the Standard.dt allocator, independent of _Al.
    /// </summary>
    internal unsafe static ulong MaxCharAllocatorSize(Standard.dt* _Al)
    {
        return ulong.MaxValue;
    }

    /// <summary>
    /// Same allocation as AllocateCharBuffer: _Count one-byte elements, with self unused.
    /// </summary>
    internal unsafe static sbyte* AllocateCharBufferWithAlloc(Standard.dt* self, ulong _Count)
    {
        return (sbyte*)AllocateElements(_Count, 1uL, true);
    }

    internal unsafe static ulong MaxCharAllocatorSizeAlt(Standard.dt* self)
    {
        return ulong.MaxValue;
    }

    /// <summary>
    /// Identity helpers like this one return their argument unchanged and have no side effects.
    /// </summary>
    internal unsafe static Standard.dg* ForwardAllocator(Standard.dg* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns self; the other allocator is not read.
    /// </summary>
    internal unsafe static Standard.dg* ConvertAllocator(Standard.dg* self, Standard.dt* _Right)
    {
        return self;
    }

    internal unsafe static sbyte** ForwardCharPointerRef(sbyte** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// No-op: a raw pointer slot holds nothing to destroy here.
    /// </summary>
    internal unsafe static void DestroyCharPointer(Standard.dg* self, sbyte** _Ptr)
    {
    }

    /// <summary>
    /// Returns _Ptr unchanged.
    /// </summary>
    internal unsafe static sbyte* UnfancyCharPointer(sbyte* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// When _Ptr is non-null, copies the 8-byte pointer value from value into it; a null
    /// destination is skipped without any error.
    /// </summary>
    internal unsafe static void ConstructCharPointer(Standard.dg* self, sbyte** _Ptr, sbyte** value)
    {
        if ((_Ptr != null))
        {
            *(long*)(_Ptr) = *(long*)(value);
        }
    }

    internal unsafe static Standard.df._Bxty* ForwardBuffer(Standard.df._Bxty* self)
    {
        return self;
    }

    internal unsafe static Standard.dg* ForwardAllocatorAlt(Standard.dg* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.dt* ForwardCharAllocator(Standard.dt* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void DestroyCharPointerWithAlloc(Standard.dt* _Al, sbyte** _Ptr)
    {
    }

    internal unsafe static sbyte** ForwardCharPointerArg(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded 8-byte store as ConstructCharPointer, with the allocator argument unused.
    /// </summary>
    internal unsafe static void ConstructCharPointerWithAlloc(Standard.dt* _Al, sbyte** _Ptr, sbyte** value)
    {
        if ((_Ptr != null))
        {
            *(long*)(_Ptr) = *(long*)(value);
        }
    }

    /// <summary>
    /// Returns self; _Right is not read.
    /// </summary>
    internal unsafe static Standard.dg* CopyAllocator(Standard.dg* self, Standard.dg* _Right)
    {
        return self;
    }

    internal unsafe static void DestroyCharPointerAlt(Standard.dt* self, sbyte** _Ptr)
    {
    }

    /// <summary>
    /// Guarded 8-byte pointer store; a null _Ptr means nothing is written.
    /// </summary>
    internal unsafe static void ConstructCharPointerAlt(Standard.dt* self, sbyte** _Ptr, sbyte** value)
    {
        if ((_Ptr != null))
        {
            *(long*)(_Ptr) = *(long*)(value);
        }
    }

    /// <summary>
    /// Move-constructs by passing the source first and the destination second to
    /// MoveClrHttpClientPimpl; the assign variants below take self first, so the argument order
    /// differs between construction and assignment.
    /// </summary>
    [SpecialName]
    internal unsafe static Networking.clr.ClrBlock24A* ConstructClrBlock24A(Networking.clr.ClrBlock24A* self, Networking.clr.ClrBlock24A* other)
    {
        MoveClrHttpClientPimpl((Networking.clr.@internal.ClrHttpClientPimpl*)(other), (Networking.clr.@internal.ClrHttpClientPimpl*)(self));
        return self;
    }

    /// <summary>
    /// Move-assigns the client pimpl from other into self and returns self for chaining.
    /// </summary>
    internal unsafe static Networking.clr.ClrBlock24A* MoveAssignClrBlock24A(Networking.clr.ClrBlock24A* self, Networking.clr.ClrBlock24A* other)
    {
        MoveAssignClrHttpClientPimpl((Networking.clr.@internal.ClrHttpClientPimpl*)(self), (Networking.clr.@internal.ClrHttpClientPimpl*)(other));
        return self;
    }

    /// <summary>
    /// Copy-assigns the client pimpl from other into self and returns self.
    /// </summary>
    internal unsafe static Networking.clr.ClrBlock24A* CopyAssignClrBlock24A(Networking.clr.ClrBlock24A* self, Networking.clr.ClrBlock24A* other)
    {
        CopyClrHttpClientPimpl((Networking.clr.@internal.ClrHttpClientPimpl*)(self), (Networking.clr.@internal.ClrHttpClientPimpl*)(other));
        return self;
    }

    /// <summary>
    /// Same source-first move as ConstructClrBlock24A, applied to a ClrHttpClient viewed as its
    /// pimpl at offset 0.
    /// </summary>
    [SpecialName]
    internal unsafe static Networking.clr.ClrHttpClient* ConstructClrHttpClient(Networking.clr.ClrHttpClient* self, Networking.clr.ClrHttpClient* other)
    {
        MoveClrHttpClientPimpl((Networking.clr.@internal.ClrHttpClientPimpl*)(other), (Networking.clr.@internal.ClrHttpClientPimpl*)(self));
        return self;
    }

    /// <summary>
    /// Move-assigns through the pimpl at offset 0 of both clients.
    /// </summary>
    internal unsafe static Networking.clr.ClrHttpClient* MoveAssignClrHttpClient(Networking.clr.ClrHttpClient* self, Networking.clr.ClrHttpClient* other)
    {
        MoveAssignClrHttpClientPimpl((Networking.clr.@internal.ClrHttpClientPimpl*)(self), (Networking.clr.@internal.ClrHttpClientPimpl*)(other));
        return self;
    }

    /// <summary>
    /// Copy-assigns through the pimpl at offset 0 of both clients.
    /// </summary>
    internal unsafe static Networking.clr.ClrHttpClient* CopyAssignClrHttpClient(Networking.clr.ClrHttpClient* self, Networking.clr.ClrHttpClient* other)
    {
        CopyClrHttpClientPimpl((Networking.clr.@internal.ClrHttpClientPimpl*)(self), (Networking.clr.@internal.ClrHttpClientPimpl*)(other));
        return self;
    }

    /// <summary>
    /// Move-constructs the content pimpl, passing other as the source and self as the destination.
    /// </summary>
    [SpecialName]
    internal unsafe static Networking.clr.ClrBlock24B* ConstructClrBlock24B(Networking.clr.ClrBlock24B* self, Networking.clr.ClrBlock24B* other)
    {
        MoveClrHttpContentPimpl((Networking.clr.@internal.ClrHttpContentPimpl*)(other), (Networking.clr.@internal.ClrHttpContentPimpl*)(self));
        return self;
    }

    /// <summary>
    /// Move-assigns the content pimpl with self first, other second.
    /// </summary>
    internal unsafe static Networking.clr.ClrBlock24B* MoveAssignClrBlock24B(Networking.clr.ClrBlock24B* self, Networking.clr.ClrBlock24B* other)
    {
        MoveAssignClrHttpContentPimpl((Networking.clr.@internal.ClrHttpContentPimpl*)(self), (Networking.clr.@internal.ClrHttpContentPimpl*)(other));
        return self;
    }

    /// <summary>
    /// Copy-assigns the content pimpl with self first, other second.
    /// </summary>
    internal unsafe static Networking.clr.ClrBlock24B* CopyAssignClrBlock24B(Networking.clr.ClrBlock24B* self, Networking.clr.ClrBlock24B* other)
    {
        CopyClrHttpContentPimpl((Networking.clr.@internal.ClrHttpContentPimpl*)(self), (Networking.clr.@internal.ClrHttpContentPimpl*)(other));
        return self;
    }

    /// <summary>
    /// Source-first move of a ClrHttpContent through its pimpl at offset 0.
    /// </summary>
    [SpecialName]
    internal unsafe static Networking.clr.ClrHttpContent* ConstructClrHttpContent(Networking.clr.ClrHttpContent* self, Networking.clr.ClrHttpContent* other)
    {
        MoveClrHttpContentPimpl((Networking.clr.@internal.ClrHttpContentPimpl*)(other), (Networking.clr.@internal.ClrHttpContentPimpl*)(self));
        return self;
    }

    /// <summary>
    /// Move-assigns a ClrHttpContent through its pimpl at offset 0.
    /// </summary>
    internal unsafe static Networking.clr.ClrHttpContent* MoveAssignClrHttpContent(Networking.clr.ClrHttpContent* self, Networking.clr.ClrHttpContent* other)
    {
        MoveAssignClrHttpContentPimpl((Networking.clr.@internal.ClrHttpContentPimpl*)(self), (Networking.clr.@internal.ClrHttpContentPimpl*)(other));
        return self;
    }

    /// <summary>
    /// Copy-assigns a ClrHttpContent through its pimpl at offset 0.
    /// </summary>
    internal unsafe static Networking.clr.ClrHttpContent* CopyAssignClrHttpContent(Networking.clr.ClrHttpContent* self, Networking.clr.ClrHttpContent* other)
    {
        CopyClrHttpContentPimpl((Networking.clr.@internal.ClrHttpContentPimpl*)(self), (Networking.clr.@internal.ClrHttpContentPimpl*)(other));
        return self;
    }

    /// <summary>
    /// Returns self; nothing is copied from other.
    /// </summary>
    [SpecialName]
    internal unsafe static Standard.gn* ConstructTag(Standard.gn* self, Standard.gn* other)
    {
        return self;
    }

    /// <summary>
    /// Move-constructs the reply pimpl, passing other as the source and self as the destination.
    /// </summary>
    [SpecialName]
    internal unsafe static Networking.clr.ClrBlock24C* ConstructClrBlock24C(Networking.clr.ClrBlock24C* self, Networking.clr.ClrBlock24C* other)
    {
        MoveClrHttpReplyPimpl((Networking.clr.@internal.ClrHttpReplyPimpl*)(other), (Networking.clr.@internal.ClrHttpReplyPimpl*)(self));
        return self;
    }

    /// <summary>
    /// Move-assigns the reply pimpl and returns self.
    /// </summary>
    internal unsafe static Networking.clr.ClrBlock24C* MoveAssignClrBlock24C(Networking.clr.ClrBlock24C* self, Networking.clr.ClrBlock24C* other)
    {
        MoveAssignClrHttpReplyPimpl((Networking.clr.@internal.ClrHttpReplyPimpl*)(self), (Networking.clr.@internal.ClrHttpReplyPimpl*)(other));
        return self;
    }

    /// <summary>
    /// Copy-assigns the reply pimpl and returns self.
    /// </summary>
    internal unsafe static Networking.clr.ClrBlock24C* CopyAssignClrBlock24C(Networking.clr.ClrBlock24C* self, Networking.clr.ClrBlock24C* other)
    {
        CopyClrHttpReplyPimpl((Networking.clr.@internal.ClrHttpReplyPimpl*)(self), (Networking.clr.@internal.ClrHttpReplyPimpl*)(other));
        return self;
    }

    /// <summary>
    /// Source-first move of a ClrHttpReply through its pimpl at offset 0.
    /// </summary>
    [SpecialName]
    internal unsafe static Networking.clr.ClrHttpReply* ConstructClrHttpReply(Networking.clr.ClrHttpReply* self, Networking.clr.ClrHttpReply* other)
    {
        MoveClrHttpReplyPimpl((Networking.clr.@internal.ClrHttpReplyPimpl*)(other), (Networking.clr.@internal.ClrHttpReplyPimpl*)(self));
        return self;
    }

    /// <summary>
    /// Move-assigns a ClrHttpReply through its pimpl at offset 0.
    /// </summary>
    internal unsafe static Networking.clr.ClrHttpReply* MoveAssignClrHttpReply(Networking.clr.ClrHttpReply* self, Networking.clr.ClrHttpReply* other)
    {
        MoveAssignClrHttpReplyPimpl((Networking.clr.@internal.ClrHttpReplyPimpl*)(self), (Networking.clr.@internal.ClrHttpReplyPimpl*)(other));
        return self;
    }

    /// <summary>
    /// Delegates to ResetHttpResponseTask, which disposes the old task only when _right is a
    /// different object, then returns self for chaining.
    /// </summary>
    internal unsafe static msclr.HttpResponseTaskHandle* AssignHttpResponseTask(msclr.HttpResponseTaskHandle* self, Task<HttpResponseMessage> _right)
    {
        ResetHttpResponseTask(self, _right);
        return self;
    }

    /// <summary>
    /// Reads the handle at offset 0 and returns its HttpContent target, which is null when nothing
    /// has been stored.
    /// </summary>
    internal unsafe static HttpContent GetHttpContentOrNull(msclr.HttpContentHandle* self)
    {
        return GetHttpContentTarget((HttpContentRoot*)(self));
    }

    /// <summary>
    /// Returns the string target of the handle at offset 0, or null when no string is stored.
    /// </summary>
    internal unsafe static string GetStringOrNull(msclr.StringHandle* self)
    {
        return GetStringTarget((StringRoot*)(self));
    }

    /// <summary>
    /// Stores _right through ResetString; because of the string equality check there, equal text
    /// leaves the handle as it is.
    /// </summary>
    internal unsafe static msclr.StringHandle* AssignStringHandle(msclr.StringHandle* self, string _right)
    {
        ResetString(self, _right);
        return self;
    }

    /// <summary>
    /// Returns the CookieContainer target of the handle at offset 0, or null.
    /// </summary>
    internal unsafe static CookieContainer GetCookieContainerOrNull(msclr.CookieContainerHandle* self)
    {
        return GetCookieContainerTarget((CookieContainerRoot*)(self));
    }

    internal unsafe static CookieContainer GetCookieContainerOrNullAlt(msclr.CookieContainerHandle* self)
    {
        return GetCookieContainerTarget((CookieContainerRoot*)(self));
    }

    /// <summary>
    /// Stores _right through ResetCookieContainer and returns self.
    /// </summary>
    internal unsafe static msclr.CookieContainerHandle* AssignCookieContainer(msclr.CookieContainerHandle* self, CookieContainer _right)
    {
        ResetCookieContainer(self, _right);
        return self;
    }

    /// <summary>
    /// Returns the HttpClient target of the handle at offset 0, or null.
    /// </summary>
    internal unsafe static HttpClient GetHttpClientOrNull(msclr.HttpClientHandle* self)
    {
        return GetHttpClientTarget((HttpClientRoot*)(self));
    }

    internal unsafe static HttpClient GetHttpClientOrNullAlt(msclr.HttpClientHandle* self)
    {
        return GetHttpClientTarget((HttpClientRoot*)(self));
    }

    /// <summary>
    /// Stores _right through ResetHttpClient, which disposes a different previous client first;
    /// returns self.
    /// </summary>
    internal unsafe static msclr.HttpClientHandle* AssignHttpClient(msclr.HttpClientHandle* self, HttpClient _right)
    {
        ResetHttpClient(self, _right);
        return self;
    }

    /// <summary>
    /// Move-constructs from i_pimpl into self, so i_pimpl is the source even though it comes second
    /// here.
    /// </summary>
    [SpecialName]
    internal unsafe static Networking.clr.@internal.ClrHttpReplyPimpl* ConstructClrHttpReplyPimpl(Networking.clr.@internal.ClrHttpReplyPimpl* self, Networking.clr.@internal.ClrHttpReplyPimpl* i_pimpl)
    {
        MoveClrHttpReplyPimpl(i_pimpl, self);
        return self;
    }

    /// <summary>
    /// Move-constructs the content pimpl from i_pimpl into self.
    /// </summary>
    [SpecialName]
    internal unsafe static Networking.clr.@internal.ClrHttpContentPimpl* ConstructClrHttpContentPimpl(Networking.clr.@internal.ClrHttpContentPimpl* self, Networking.clr.@internal.ClrHttpContentPimpl* i_pimpl)
    {
        MoveClrHttpContentPimpl(i_pimpl, self);
        return self;
    }

    /// <summary>
    /// Move-constructs the client pimpl from i_pimpl into self.
    /// </summary>
    [SpecialName]
    internal unsafe static Networking.clr.@internal.ClrHttpClientPimpl* ConstructClrHttpClientPimpl(Networking.clr.@internal.ClrHttpClientPimpl* self, Networking.clr.@internal.ClrHttpClientPimpl* i_pimpl)
    {
        MoveClrHttpClientPimpl(i_pimpl, self);
        return self;
    }

    /// <summary>
    /// Same as AssignHttpResponseTask: reset to _right, then return self.
    /// </summary>
    internal unsafe static msclr.HttpResponseTaskHandle* AssignHttpResponseTaskAlt(msclr.HttpResponseTaskHandle* self, Task<HttpResponseMessage> _right)
    {
        ResetHttpResponseTask(self, _right);
        return self;
    }

    /// <summary>
    /// Reads the 8 bytes at self as an IntPtr, converts it to a GCHandle and casts the Target. A
    /// zeroed slot, as left by FreeHttpContentTarget, makes the conversion throw
    /// InvalidOperationException, while an allocated handle with a null target just returns null.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static HttpContent GetHttpContentTarget(HttpContentRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        return (HttpContent)(handle.Target);
    }

    /// <summary>
    /// Same handle read as GetHttpContentTarget, cast to string; a target of another type makes the
    /// cast throw InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static string GetStringTarget(StringRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        return (string)(handle.Target);
    }

    /// <summary>
    /// Same as AssignStringHandle: store via ResetString and return self.
    /// </summary>
    internal unsafe static msclr.StringHandle* AssignStringHandleAlt(msclr.StringHandle* self, string _right)
    {
        ResetString(self, _right);
        return self;
    }

    /// <summary>
    /// Handle read at offset 0, cast to CookieContainer; a zeroed slot throws on conversion.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static CookieContainer GetCookieContainerTarget(CookieContainerRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        return (CookieContainer)(handle.Target);
    }

    /// <summary>
    /// Same as AssignCookieContainer.
    /// </summary>
    internal unsafe static msclr.CookieContainerHandle* AssignCookieContainerAlt(msclr.CookieContainerHandle* self, CookieContainer _right)
    {
        ResetCookieContainer(self, _right);
        return self;
    }

    /// <summary>
    /// Handle read at offset 0, cast to HttpClient; a zeroed slot throws on conversion.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static HttpClient GetHttpClientTarget(HttpClientRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        return (HttpClient)(handle.Target);
    }

    /// <summary>
    /// Same as AssignHttpClient.
    /// </summary>
    internal unsafe static msclr.HttpClientHandle* AssignHttpClientAlt(msclr.HttpClientHandle* self, HttpClient _right)
    {
        ResetHttpClient(self, _right);
        return self;
    }

    /// <summary>
    /// When _new_ptr is the same object as the current task nothing happens, so reassigning a task
    /// to itself never disposes it. Otherwise a non-null old task is disposed and _new_ptr is
    /// written into the existing handle, with no new GCHandle made. Task.Dispose throws
    /// InvalidOperationException for a task that has not completed, so the old task should be
    /// finished first.
    /// </summary>
    internal unsafe static void ResetHttpResponseTask(msclr.HttpResponseTaskHandle* self, Task<HttpResponseMessage> _new_ptr)
    {
        if (((object)GetResponseTask((HttpResponseTaskRoot*)(self)) != (object)_new_ptr))
        {
            var hasValue = (GetResponseTask((HttpResponseTaskRoot*)(self)) == null) ? 0 : 1;
            if (((byte)(hasValue) != default(byte)))
            {
                IDisposable disposable = GetResponseTask((HttpResponseTaskRoot*)(self));
                if ((disposable != null))
                {
                    disposable.Dispose();
                }
            }
            SetResponseTask((HttpResponseTaskRoot*)(self), _new_ptr);
        }
    }

    /// <summary>
    /// The != here compares strings by value, so a new instance with equal text, for example a
    /// second "ab", is not stored. Strings need no disposal, so unlike the other Reset methods
    /// nothing is disposed.
    /// </summary>
    internal unsafe static void ResetString(msclr.StringHandle* self, string _new_ptr)
    {
        if ((GetStringTarget((StringRoot*)(self)) != _new_ptr))
        {
            SetStringTarget((StringRoot*)(self), _new_ptr);
        }
    }

    /// <summary>
    /// CookieContainer does not implement IDisposable, so the as-cast yields null and nothing is
    /// disposed; only the handle's target changes when the reference differs.
    /// </summary>
    internal unsafe static void ResetCookieContainer(msclr.CookieContainerHandle* self, CookieContainer _new_ptr)
    {
        if (((object)GetCookieContainerTarget((CookieContainerRoot*)(self)) != (object)_new_ptr))
        {
            var hasValue = (GetCookieContainerTarget((CookieContainerRoot*)(self)) == null) ? 0 : 1;
            if (((byte)(hasValue) != default(byte)))
            {
                var disposable = (object)GetCookieContainerTarget((CookieContainerRoot*)(self)) as IDisposable;
                if ((disposable != null))
                {
                    disposable.Dispose();
                }
            }
            SetCookieContainerTarget((CookieContainerRoot*)(self), _new_ptr);
        }
    }

    /// <summary>
    /// Same reference means no action; otherwise a non-null old HttpClient is disposed before the
    /// new one is written into the existing handle.
    /// </summary>
    internal unsafe static void ResetHttpClient(msclr.HttpClientHandle* self, HttpClient _new_ptr)
    {
        if (((object)GetHttpClientTarget((HttpClientRoot*)(self)) != (object)_new_ptr))
        {
            var hasValue = (GetHttpClientTarget((HttpClientRoot*)(self)) == null) ? 0 : 1;
            if (((byte)(hasValue) != default(byte)))
            {
                IDisposable disposable = GetHttpClientTarget((HttpClientRoot*)(self));
                if ((disposable != null))
                {
                    disposable.Dispose();
                }
            }
            SetHttpClientTarget((HttpClientRoot*)(self), _new_ptr);
        }
    }

    /// <summary>
    /// Reads the handle at offset 0 and casts its target to Task&lt;HttpResponseMessage&gt;; a
    /// zeroed slot throws on conversion.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Task<HttpResponseMessage> GetResponseTask(HttpResponseTaskRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        return (Task<HttpResponseMessage>)(handle.Target);
    }

    /// <summary>
    /// Changes the target of the existing handle in place, with no allocation; the slot must
    /// already hold an allocated handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static HttpResponseTaskRoot* SetResponseTask(HttpResponseTaskRoot* self, Task<HttpResponseMessage> value)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// True when the handle's task is non-null; the byte conversion only reduces the 0 or 1 value
    /// to a bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasHttpResponseTask(msclr.HttpResponseTaskHandle* self)
    {
        var hasValue = (GetResponseTask((HttpResponseTaskRoot*)(self)) == null) ? 0 : 1;
        return (byte)(hasValue) != 0;
    }

    /// <summary>
    /// Replaces the string target of the existing handle; LoadNativeModule and the staged setup
    /// steps use this to record the current error message.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static StringRoot* SetStringTarget(StringRoot* self, string value)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// True when the handle holds a non-null string.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasString(msclr.StringHandle* self)
    {
        return GetStringTarget((StringRoot*)(self)) != null;
    }

    /// <summary>
    /// Replaces the CookieContainer target of the existing handle in place.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static CookieContainerRoot* SetCookieContainerTarget(CookieContainerRoot* self, CookieContainer value)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// True when the handle holds a non-null CookieContainer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasCookieContainer(msclr.CookieContainerHandle* self)
    {
        var hasValue = (GetCookieContainerTarget((CookieContainerRoot*)(self)) == null) ? 0 : 1;
        return (byte)(hasValue) != 0;
    }

    /// <summary>
    /// Replaces the HttpClient target of the existing handle in place, without disposing the old
    /// one; ResetHttpClient is the variant that disposes.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static HttpClientRoot* SetHttpClientTarget(HttpClientRoot* self, HttpClient value)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// True when the handle holds a non-null HttpClient.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasHttpClient(msclr.HttpClientHandle* self)
    {
        var hasValue = (GetHttpClientTarget((HttpClientRoot*)(self)) == null) ? 0 : 1;
        return (byte)(hasValue) != 0;
    }

    /// <summary>
    /// Returns the ClrHttpContent pointer unchanged.
    /// </summary>
    internal unsafe static Networking.clr.ClrHttpContent* ForwardClrHttpContent(Networking.clr.ClrHttpContent* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.ClrHttpReply* ForwardClrHttpReply(Networking.clr.ClrHttpReply* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.ClrHttpClientPimpl* ForwardClrHttpClientPimpl(Networking.clr.@internal.ClrHttpClientPimpl* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Allocates a new normal GCHandle, even for a null string, and writes it at offset 0. A normal
    /// handle keeps its target alive until freed, so each one must later go through the matching
    /// Free method.
    /// </summary>
    internal unsafe static msclr.StringHandle* ConstructStringHandle(msclr.StringHandle* self, string _ptr)
    {
        var handle = GCHandle.Alloc((object)(_ptr));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Allocates a normal GCHandle for the CookieContainer and writes it at offset 0; pair it with
    /// FreeCookieContainerTarget.
    /// </summary>
    internal unsafe static msclr.CookieContainerHandle* ConstructCookieContainerHandle(msclr.CookieContainerHandle* self, CookieContainer _ptr)
    {
        var handle = GCHandle.Alloc((object)(_ptr));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Allocates a normal GCHandle for the HttpClient and writes it at offset 0; pair it with
    /// FreeHttpClientTarget.
    /// </summary>
    internal unsafe static msclr.HttpClientHandle* ConstructHttpClientHandle(msclr.HttpClientHandle* self, HttpClient _ptr)
    {
        var handle = GCHandle.Alloc((object)(_ptr));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal unsafe static Standard.dg* CopyAllocator(Standard.dg* self)
    {
        return self;
    }

    internal unsafe static Standard.dt* ConstructCharAllocatorCopy(Standard.dt* self)
    {
        return self;
    }

    /// <summary>
    /// Frees the handle and then zeroes the slot, so a later Get fails on the zero value instead of
    /// using a freed handle. Calling it again on the zeroed slot throws on conversion.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeStringTarget(StringRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Free();
        *(long*)(self) = 0L;
    }

    /// <summary>
    /// Writes a newly allocated handle for value over whatever was at offset 0; any earlier handle
    /// there is not freed by this method.
    /// </summary>
    internal unsafe static StringRoot* AllocateStringTarget(StringRoot* self, string value)
    {
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Frees the CookieContainer handle and zeroes its slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeCookieContainerTarget(CookieContainerRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Free();
        *(long*)(self) = 0L;
    }

    /// <summary>
    /// Writes a new handle for value at offset 0 without freeing a previous one.
    /// </summary>
    internal unsafe static CookieContainerRoot* AllocateCookieContainerTarget(CookieContainerRoot* self, CookieContainer value)
    {
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Frees the HttpClient handle and zeroes its slot; the client itself is not disposed here.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeHttpClientTarget(HttpClientRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Free();
        *(long*)(self) = 0L;
    }

    /// <summary>
    /// Writes a new handle for value at offset 0 without freeing a previous one.
    /// </summary>
    internal unsafe static HttpClientRoot* AllocateHttpClientTarget(HttpClientRoot* self, HttpClient value)
    {
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// A null pointer is ignored. Otherwise the impl is destroyed first and then its 24 bytes are
    /// freed, the same size CreateClrHttpClientImpl requests.
    /// </summary>
    internal unsafe static void DeleteClrHttpClientImpl(Networking.clr.@internal.ClrHttpClientImpl* i_pImpl)
    {
        if ((i_pImpl != null))
        {
            DestroyClrHttpClientImpl(i_pImpl);
            delete((void*)(i_pImpl), 24uL);
        }
    }

    /// <summary>
    /// Allocates 24 bytes and constructs the impl from i_pImpl. constructed turns true only after
    /// construction returns, so if it throws, the finally block frees the 24 bytes before the
    /// exception continues. A null allocation returns null and nothing is constructed.
    /// </summary>
    internal unsafe static Networking.clr.@internal.ClrHttpClientImpl* CreateClrHttpClientImpl(Networking.clr.@internal.ClrHttpClientImpl* i_pImpl)
    {
        var memory = (Networking.clr.@internal.ClrHttpClientImpl*)(@new(24uL));
        var constructed = false;
        Networking.clr.@internal.ClrHttpClientImpl* result;
        try
        {
            if ((memory != null))
            {
                result = ConstructClrHttpClientImpl(memory, i_pImpl);
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if ((!constructed))
            {
                delete((void*)(memory), 24uL);
            }
        }
        return result;
    }

    /// <summary>
    /// Always destroys the impl. Bit 0 of flags decides whether its 24 bytes are also freed: flags
    /// 1 or 3 free them, flags 0 or 2 leave the memory to the caller. Self is returned either way.
    /// </summary>
    internal unsafe static void* DeleteClrHttpClientImplWithFlag(Networking.clr.@internal.ClrHttpClientImpl* self, uint flags)
    {
        DestroyClrHttpClientImpl(self);
        if (((flags & 1u) != 0u))
        {
            delete((void*)(self), 24uL);
        }
        return self;
    }

    /// <summary>
    /// Move-constructs: takes _right's string, sets _right's target to null while its handle stays
    /// allocated (so _right can still be freed later), then allocates a new handle for self. If
    /// _right held "x", self now holds "x" and _right holds null.
    /// </summary>
    [SpecialName]
    internal unsafe static msclr.StringHandle* ConstructStringHandle(msclr.StringHandle* self, msclr.StringHandle* _right)
    {
        var value = GetStringTarget((StringRoot*)(_right));
        SetStringTarget((StringRoot*)(_right), null);
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Same move as the string version: _right keeps an allocated handle with a null target, and
    /// self gets a new handle.
    /// </summary>
    [SpecialName]
    internal unsafe static msclr.CookieContainerHandle* ConstructCookieContainerHandle(msclr.CookieContainerHandle* self, msclr.CookieContainerHandle* _right)
    {
        var value = GetCookieContainerTarget((CookieContainerRoot*)(_right));
        SetCookieContainerTarget((CookieContainerRoot*)(_right), null);
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Moves the HttpClient from _right into a new handle for self without disposing it; _right is
    /// left holding null.
    /// </summary>
    [SpecialName]
    internal unsafe static msclr.HttpClientHandle* ConstructHttpClientHandle(msclr.HttpClientHandle* self, msclr.HttpClientHandle* _right)
    {
        var value = GetHttpClientTarget((HttpClientRoot*)(_right));
        SetHttpClientTarget((HttpClientRoot*)(_right), null);
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Returns the string and leaves the handle allocated with a null target; the handle still has
    /// to be freed later.
    /// </summary>
    internal unsafe static string MoveOutStringTarget(msclr.StringHandle* self)
    {
        var value = GetStringTarget((StringRoot*)(self));
        SetStringTarget((StringRoot*)(self), null);
        return value;
    }

    /// <summary>
    /// Takes the CookieContainer out and leaves a null target behind.
    /// </summary>
    internal unsafe static CookieContainer MoveOutCookieContainerTarget(msclr.CookieContainerHandle* self)
    {
        var value = GetCookieContainerTarget((CookieContainerRoot*)(self));
        SetCookieContainerTarget((CookieContainerRoot*)(self), null);
        return value;
    }

    /// <summary>
    /// Takes the HttpClient out without disposing it, so the caller becomes responsible for
    /// disposal.
    /// </summary>
    internal unsafe static HttpClient MoveOutHttpClientTarget(msclr.HttpClientHandle* self)
    {
        var value = GetHttpClientTarget((HttpClientRoot*)(self));
        SetHttpClientTarget((HttpClientRoot*)(self), null);
        return value;
    }

    /// <summary>
    /// Returns the impl pointer reference unchanged.
    /// </summary>
    internal unsafe static Networking.clr.@internal.ClrHttpReplyImpl** ForwardClrHttpReplyImplRef(Networking.clr.@internal.ClrHttpReplyImpl** _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.ClrHttpContentImpl** ForwardClrHttpContentImplRef(Networking.clr.@internal.ClrHttpContentImpl** _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.ClrHttpClientImpl** ForwardClrHttpClientImplRef(Networking.clr.@internal.ClrHttpClientImpl** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Takes the HttpContent out and leaves a null target; the content is not disposed, so the
    /// caller owns it.
    /// </summary>
    internal unsafe static HttpContent ReleaseHttpContent(msclr.HttpContentHandle* self)
    {
        var value = GetHttpContentTarget((HttpContentRoot*)(self));
        SetHttpContentTarget((HttpContentRoot*)(self), null);
        return value;
    }

    /// <summary>
    /// Returns the current HttpContent without changing the handle.
    /// </summary>
    internal unsafe static HttpContent GetHttpContent(msclr.HttpContentHandle* self)
    {
        return GetHttpContentTarget((HttpContentRoot*)(self));
    }

    /// <summary>
    /// Stores _right through ResetHttpContent, which disposes a different previous content first.
    /// </summary>
    internal unsafe static msclr.HttpContentHandle* AssignHttpContent(msclr.HttpContentHandle* self, HttpContent _right)
    {
        ResetHttpContent(self, _right);
        return self;
    }

    /// <summary>
    /// Replaces the HttpContent target in place without disposing the old one.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static HttpContentRoot* SetHttpContentTarget(HttpContentRoot* self, HttpContent value)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// Frees the HttpContent handle and zeroes its slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeHttpContentTarget(HttpContentRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Free();
        *(long*)(self) = 0L;
    }

    /// <summary>
    /// True when the handle holds non-null content.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasHttpContent(msclr.HttpContentHandle* self)
    {
        var hasValue = (GetHttpContentTarget((HttpContentRoot*)(self)) == null) ? 0 : 1;
        return (byte)(hasValue) != 0;
    }

    /// <summary>
    /// Same as AssignHttpContent.
    /// </summary>
    internal unsafe static msclr.HttpContentHandle* AssignHttpContentAlt(msclr.HttpContentHandle* self, HttpContent _right)
    {
        ResetHttpContent(self, _right);
        return self;
    }

    /// <summary>
    /// Same reference means no action; otherwise a non-null old HttpContent is disposed before
    /// _new_ptr is written into the existing handle.
    /// </summary>
    internal unsafe static void ResetHttpContent(msclr.HttpContentHandle* self, HttpContent _new_ptr)
    {
        if (((object)GetHttpContentTarget((HttpContentRoot*)(self)) != (object)_new_ptr))
        {
            var hasValue = (GetHttpContentTarget((HttpContentRoot*)(self)) == null) ? 0 : 1;
            if (((byte)(hasValue) != default(byte)))
            {
                IDisposable disposable = GetHttpContentTarget((HttpContentRoot*)(self));
                if ((disposable != null))
                {
                    disposable.Dispose();
                }
            }
            SetHttpContentTarget((HttpContentRoot*)(self), _new_ptr);
        }
    }

    /// <summary>
    /// Returns the content pimpl pointer unchanged.
    /// </summary>
    internal unsafe static Networking.clr.@internal.ClrHttpContentPimpl* ForwardClrHttpContentPimpl(Networking.clr.@internal.ClrHttpContentPimpl* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Starts the impl as a handle with a null target, so HasHttpContent reports false until
    /// content is stored.
    /// </summary>
    internal unsafe static Networking.clr.@internal.ClrHttpContentImpl* ConstructClrHttpContentImpl(Networking.clr.@internal.ClrHttpContentImpl* self)
    {
        var handle = GCHandle.Alloc((object)(null));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Allocates a normal handle for _ptr and writes it at offset 0.
    /// </summary>
    internal unsafe static msclr.HttpContentHandle* ConstructHttpContentHandle(msclr.HttpContentHandle* self, HttpContent _ptr)
    {
        var handle = GCHandle.Alloc((object)(_ptr));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Writes a new handle for value at offset 0 without freeing a previous one.
    /// </summary>
    internal unsafe static HttpContentRoot* AllocateHttpContentTarget(HttpContentRoot* self, HttpContent value)
    {
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// A null pointer is skipped; otherwise it forwards with flags 1.
    /// </summary>
    internal unsafe static void DeleteClrHttpContentImpl(Networking.clr.@internal.ClrHttpContentImpl* i_pImpl)
    {
        if ((i_pImpl != null))
        {
            DeleteClrHttpContentImplWithFlag(i_pImpl, 1u);
        }
    }

    /// <summary>
    /// Allocates 8 bytes, a single handle slot, and move-constructs the handle from i_pImpl, so
    /// i_pImpl is left with a null target. If the move throws, the finally block frees the 8 bytes;
    /// a null allocation yields null.
    /// </summary>
    internal unsafe static Networking.clr.@internal.ClrHttpContentImpl* CreateClrHttpContentImpl(Networking.clr.@internal.ClrHttpContentImpl* i_pImpl)
    {
        var memory = (Networking.clr.@internal.ClrHttpContentImpl*)(@new(8uL));
        var constructed = false;
        Networking.clr.@internal.ClrHttpContentImpl* result;
        try
        {
            if ((memory != null))
            {
                ConstructHttpContentHandle((msclr.HttpContentHandle*)(memory), (msclr.HttpContentHandle*)(i_pImpl));
                result = memory;
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if ((!constructed))
            {
                delete((void*)(memory), 8uL);
            }
        }
        return result;
    }

    /// <summary>
    /// Despite being a copy-constructor shape, it moves: other's content goes to self and other
    /// keeps a null target.
    /// </summary>
    [SpecialName]
    internal unsafe static Networking.clr.@internal.ClrHttpContentImpl* ConstructClrHttpContentImpl(Networking.clr.@internal.ClrHttpContentImpl* self, Networking.clr.@internal.ClrHttpContentImpl* other)
    {
        ConstructHttpContentHandle((msclr.HttpContentHandle*)(self), (msclr.HttpContentHandle*)(other));
        return self;
    }

    /// <summary>
    /// Moves the HttpContent from _right into a new handle for self; _right stays allocated with a
    /// null target.
    /// </summary>
    [SpecialName]
    internal unsafe static msclr.HttpContentHandle* ConstructHttpContentHandle(msclr.HttpContentHandle* self, msclr.HttpContentHandle* _right)
    {
        var value = GetHttpContentTarget((HttpContentRoot*)(_right));
        SetHttpContentTarget((HttpContentRoot*)(_right), null);
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// This two-pointer overload does nothing; neither pointer is freed.
    /// </summary>
    internal unsafe static void delete(void* first, void* second)
    {
    }

    /// <summary>
    /// This container helper and the two after it are no-ops.
    /// </summary>
    internal unsafe static void NoOpContainerOrphan(Standard._Container_base0* self)
    {
    }

    internal unsafe static void NoOpContainerSwap(Standard._Container_base0* self, Standard._Container_base0* other)
    {
    }

    internal unsafe static void NoOpIteratorAdopt(Standard._Iterator_base0* self, void* other)
    {
    }

    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal unsafe static Standard.gn* ConstructTag(Standard.gn* self)
    {
        return self;
    }

    /// <summary>
    /// Inverse of HasHttpResponseTask: true only when the stored task is null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsHttpResponseTaskNull(msclr.HttpResponseTaskHandle* self)
    {
        var hasValue = (GetResponseTask((HttpResponseTaskRoot*)(self)) == null) ? 0 : 1;
        return (byte)((byte)(hasValue) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Returns the current task without changing the handle.
    /// </summary>
    internal unsafe static Task<HttpResponseMessage> GetHttpResponseTask(msclr.HttpResponseTaskHandle* self)
    {
        return GetResponseTask((HttpResponseTaskRoot*)(self));
    }

    /// <summary>
    /// Copies the tree of _Right into self through CopyTree and returns self.
    /// </summary>
    internal unsafe static Standard.hr* CopyPathSet(Standard.hr* self, Standard.hr* _Right)
    {
        CopyTree((Standard.hs*)(self), (Standard.hs*)(_Right));
        return self;
    }

    /// <summary>
    /// Delegates all cleanup to TidyRawBlock24B.
    /// </summary>
    internal unsafe static void DestroyRawBlock24B(Standard.RawBlock24B* self)
    {
        TidyRawBlock24B(self);
    }

    /// <summary>
    /// Offset-0 reinterpretation of a Standard.ht pointer as Standard.hu*.
    /// </summary>
    internal unsafe static Standard.hu* GetPathAllocator(Standard.ht* self)
    {
        return (Standard.hu*)(self);
    }

    internal unsafe static void NoOpPathAllocInit(Standard.ht* self, Standard.hu* _Al)
    {
    }

    /// <summary>
    /// Reads the node address stored at offset 0 of self and adds 32; a node at 0x1000 gives a
    /// value address of 0x1020.
    /// </summary>
    internal unsafe static Standard.RawBlock56A* GetNodeValue(Standard.hw* self)
    {
        return (Standard.RawBlock56A*)(*(long*)(self) + 32L);
    }

    /// <summary>
    /// Frees the node whose address is stored at offset 0 of self as one element of 88 bytes; the
    /// slot itself is not cleared.
    /// </summary>
    internal unsafe static void FreeHeadNode(Standard.hy* self)
    {
        DeallocateElements((void*)(*(long*)(self)), 1uL, 88uL);
    }

    internal unsafe static Standard.RawBlock56A* ForwardNodeValue(Standard.RawBlock56A* _Val)
    {
        return _Val;
    }

    internal unsafe static Standard.hu* GetPathAllocatorFromVal(Standard.ib* self)
    {
        return (Standard.hu*)(self);
    }

    /// <summary>
    /// Releases _Count elements of 32 bytes each starting at _Ptr.
    /// </summary>
    internal unsafe static void DeallocatePaths(Standard.hu* self, Standard.ak* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 32uL);
    }

    /// <summary>
    /// Returns self as a pointer to the Standard.ak* stored at offset 0.
    /// </summary>
    internal unsafe static Standard.ak** GetPathPointerRef(Standard.ht* self)
    {
        return (Standard.ak**)(self);
    }

    internal unsafe static void NoOpPathOrphan(Standard.ht* self)
    {
    }

    /// <summary>
    /// Same node-plus-32 read as GetNodeValue.
    /// </summary>
    internal unsafe static Standard.RawBlock56A* GetNodeValueAlt(Standard.hw* self)
    {
        return (Standard.RawBlock56A*)(*(long*)(self) + 32L);
    }

    /// <summary>
    /// Returns self as the slot holding the head node pointer, at offset 0.
    /// </summary>
    internal unsafe static Standard.ic** GetHeadNodeRef(Standard.hy* self)
    {
        return (Standard.ic**)(self);
    }

    internal unsafe static Standard.ie* GetNodeAllocator(Standard.hy* self)
    {
        return (Standard.ie*)(self);
    }

    /// <summary>
    /// Frees one node as a single 88-byte element, the same size AllocateNodes uses.
    /// </summary>
    internal unsafe static void FreeNode(Standard.hy* self, Standard.ic* _Pnode)
    {
        DeallocateElements((void*)(_Pnode), 1uL, 88uL);
    }

    /// <summary>
    /// Returns result unchanged; self is not read.
    /// </summary>
    internal unsafe static Standard.hz* GetComparator(Standard.hs* self, Standard.hz* result)
    {
        return result;
    }

    /// <summary>
    /// Copies self's first 8 bytes, the stored head pointer, into result, so the iterator refers to
    /// the head node.
    /// </summary>
    internal unsafe static Standard.hw* CopyIteratorFromTree(Standard.hs* self, Standard.hw* result)
    {
        *(long*)(result) = *(long*)(self);
        return result;
    }

    internal unsafe static Standard.ig* GetPathAllocatorBase(Standard.ht* self)
    {
        return (Standard.ig*)(self);
    }

    internal unsafe static void NoOpPathSwap(Standard.ht* self, Standard.ht* _Right)
    {
    }

    /// <summary>
    /// Offset-0 reinterpretation of Standard.ih as Standard.ii.
    /// </summary>
    internal unsafe static Standard.ii* GetTreeValue(Standard.ih* self)
    {
        return (Standard.ii*)(self);
    }

    internal unsafe static Standard.ie* GetNodeAllocatorFromVal(Standard.ii* self)
    {
        return (Standard.ie*)(self);
    }

    /// <summary>
    /// Stores _Pnode as the iterator's 8-byte value; _Plist is not recorded.
    /// </summary>
    internal unsafe static Standard.hw* ConstructTreeIterator(Standard.hw* self, Standard.ic* _Pnode, Standard.ij* _Plist)
    {
        *(long*)(self) = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Compares only the stored 8-byte values, so two iterators on the same node compare equal
    /// whatever else differs; returns true when they differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsNotEqualHandle(Standard.hm* self, Standard.hm* _Right)
    {
        var isEqual = (*(long*)(self) == *(long*)(_Right) ? 1 : 0);
        return (byte)((byte)(isEqual) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// True when both stored 8-byte values match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsEqualHandleValue(Standard.hm* self, Standard.hm* _Right)
    {
        var isEqual = (*(long*)(self) == *(long*)(_Right) ? 1 : 0);
        return (byte)(isEqual) != 0;
    }

    /// <summary>
    /// Node address from the handle plus 32, as in GetNodeValue.
    /// </summary>
    internal unsafe static Standard.RawBlock56A* GetNodeValueFromHandle(Standard.hm* self)
    {
        return (Standard.RawBlock56A*)(*(long*)(self) + 32L);
    }

    /// <summary>
    /// Releases _Count nodes of 88 bytes each.
    /// </summary>
    internal unsafe static void DeallocateNodes(Standard.ie* self, Standard.ic* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 88uL);
    }

    /// <summary>
    /// Offset-0 reinterpretations of the tree object follow; none of them adds an offset.
    /// </summary>
    internal unsafe static Standard.ij* GetTreeScalar(Standard.hy* self)
    {
        return (Standard.ij*)(self);
    }

    internal unsafe static Standard.hz* GetTreeComparator(Standard.hy* self)
    {
        return (Standard.hz*)(self);
    }

    internal unsafe static Standard.hz* GetTreeComparatorAlt(Standard.hy* self)
    {
        return (Standard.hz*)(self);
    }

    /// <summary>
    /// No-op; nothing is exchanged.
    /// </summary>
    internal unsafe static void NoOpTreeSwap(Standard.hy* self, Standard.hy* _Right)
    {
    }

    /// <summary>
    /// Stores the head node from BuyHeadNode at offset 0. Root, leftmost and rightmost lookups read
    /// that slot, so this must run before them.
    /// </summary>
    internal unsafe static void InitializeHeadNode(Standard.hy* self)
    {
        *(long*)(self) = (long)BuyHeadNode(self);
    }

    /// <summary>
    /// Returns the node's own address as the slot for its link at offset 0.
    /// </summary>
    internal unsafe static Standard.ic** GetNodeLinkRef(Standard.ic* _Pnode)
    {
        return (Standard.ic**)(_Pnode);
    }

    /// <summary>
    /// Depends on InitializeHeadNode: with a zero slot the result would be address 8.
    /// </summary>
    internal unsafe static Standard.ic** GetRootNodeRef(Standard.hs* self)
    {
        // The tree slot holds the head node. Its parent link, at offset 8, is the root.
        return (Standard.ic**)(*(long*)(self) + 8L);
    }

    /// <summary>
    /// Releases _Count 32-byte elements, like DeallocatePaths.
    /// </summary>
    internal unsafe static void DeallocatePathsAlt(Standard.ik* self, Standard.ak* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 32uL);
    }

    /// <summary>
    /// Returns the node pointer stored in the iterator's first 8 bytes.
    /// </summary>
    internal unsafe static Standard.ic* GetIteratorNode(Standard.il* self)
    {
        return (Standard.ic*)(*(long*)(self));
    }

    internal unsafe static Standard.ig* GetPathAllocatorBaseAlt(Standard.ib* self)
    {
        return (Standard.ig*)(self);
    }

    internal unsafe static Standard.hz* GetTreeComparatorFromPair(Standard.ih* self)
    {
        return (Standard.hz*)(self);
    }

    internal unsafe static Standard.hz* GetTreeComparatorFromPairAlt(Standard.ih* self)
    {
        return (Standard.hz*)(self);
    }

    internal unsafe static Standard.ij* GetTreeScalarFromVal(Standard.ii* self)
    {
        return (Standard.ij*)(self);
    }

    /// <summary>
    /// Initializes the shared iterator part through InitializeIteratorBase and returns self.
    /// </summary>
    internal unsafe static Standard.hm* ConstructIteratorHandle(Standard.hm* self)
    {
        InitializeIteratorBase((Standard.il*)(self));
        return self;
    }

    /// <summary>
    /// Stores _Pnode in the first 8 bytes; _Plist is ignored.
    /// </summary>
    internal unsafe static Standard.hm* ConstructIteratorAtNode(Standard.hm* self, Standard.ic* _Pnode, Standard.ij* _Plist)
    {
        *(long*)(self) = (long)_Pnode;
        return self;
    }

    internal unsafe static Standard.ic** GetNodeLinkRefAlt(Standard.ic* _Pnode)
    {
        return (Standard.ic**)(_Pnode);
    }

    /// <summary>
    /// Releases _Count 88-byte nodes, like DeallocateNodes.
    /// </summary>
    internal unsafe static void DeallocateNodesAlt(Standard.im* self, Standard.ic* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 88uL);
    }

    internal unsafe static Standard.ic** GetHeadNodeRefAlt(Standard.hy* self)
    {
        return (Standard.ic**)(self);
    }

    /// <summary>
    /// Like GetRootNodeRef, this needs InitializeHeadNode to have run first.
    /// </summary>
    internal unsafe static Standard.ic** GetLeftmostNodeRef(Standard.hs* self)
    {
        // In the head node, offset 0 holds the leftmost link and offset 16 the rightmost. This
        // layout must match the node allocator.
        return (Standard.ic**)(*(long*)(self));
    }

    /// <summary>
    /// Head address plus 16; a head at 0x2000 gives the slot at 0x2010.
    /// </summary>
    internal unsafe static Standard.ic** GetRightmostNodeRef(Standard.hs* self)
    {
        return (Standard.ic**)(*(long*)(self) + 16L);
    }

    /// <summary>
    /// Stores the node pointer in the first 8 bytes and ignores _Plist.
    /// </summary>
    internal unsafe static Standard.il* ConstructIteratorBase(Standard.il* self, Standard.ic* _Pnode, Standard.ij* _Plist)
    {
        *(long*)(self) = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Requests _Count elements of 88 bytes, the size FreeNode and DeallocateNodes release.
    /// </summary>
    internal unsafe static Standard.ic* AllocateNodes(Standard.ie* self, ulong _Count)
    {
        return (Standard.ic*)(AllocateElements(_Count, 88uL, true));
    }

    internal unsafe static Standard.ij* GetTreeScalarAlt(Standard.hy* self)
    {
        return (Standard.ij*)(self);
    }

    internal unsafe static Standard.ii* GetTreeValueAlt(Standard.ih* self)
    {
        return (Standard.ii*)(self);
    }

    internal unsafe static Standard.ij* GetTreeScalarFromValAlt(Standard.ii* self)
    {
        return (Standard.ij*)(self);
    }

    /// <summary>
    /// Same 88-byte node allocation as AllocateNodes.
    /// </summary>
    internal unsafe static Standard.ic* AllocateNodesAlt(Standard.im* self, ulong _Count)
    {
        return (Standard.ic*)(AllocateElements(_Count, 88uL, true));
    }

    internal unsafe static Standard.ak* ForwardPath(Standard.ak* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Fills result through FindPathInsertSlot using _Keyval and returns result.
    /// </summary>
    internal unsafe static Standard.RawBlock16C* FindPathInsertPosition(Standard.hr* self, Standard.RawBlock16C* result, Standard.ak* _Keyval)
    {
        FindPathInsertSlot(self, result, _Keyval);
        return result;
    }

    internal unsafe static Standard.hr* ForwardPathSet(Standard.hr* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Always false, so callers never treat two of these allocators as different.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AllocatorsDiffer(Standard.hu* _Left, Standard.hu* _Right)
    {
        return false;
    }

    internal unsafe static Standard.RawBlock24B* ForwardRawBlock24B(Standard.RawBlock24B* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.ClrHttpReplyPimpl* ForwardClrHttpReplyPimpl(Networking.clr.@internal.ClrHttpReplyPimpl* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.ak* ForwardPathAlt(Standard.ak* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// No-op; nothing is exchanged.
    /// </summary>
    internal unsafe static void NoOpPathAllocatorSwap(Standard.hu* _Left, Standard.hu* _Right)
    {
    }

    internal unsafe static Standard.ie* ForwardNodeAllocator(Standard.ie* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.hs* ForwardTree(Standard.hs* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Swaps the two 8-byte values through a long view; the bit pattern is kept exactly, so no
    /// value conversion happens.
    /// </summary>
    internal unsafe static void SwapUlongs(ulong* _Left, ulong* _Right)
    {
        var temporary = *(long*)(_Left);
        *(long*)(_Left) = *(long*)(_Right);
        *(long*)(_Right) = temporary;
    }

    internal unsafe static Standard.RawBlock56A* ForwardNodeValueAlt(Standard.RawBlock56A* _Val)
    {
        return _Val;
    }

    internal unsafe static Standard.ic** ForwardNodePointerRef(Standard.ic** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// No-op destroy for a node pointer slot.
    /// </summary>
    internal unsafe static void NoOpNodeDestroy(Standard.ie* self, Standard.ic** _Ptr)
    {
    }

    internal unsafe static void NoOpComparatorSwap(Standard.hz* _Left, Standard.hz* _Right)
    {
    }

    /// <summary>
    /// Swaps two node pointers through 8-byte reads and writes.
    /// </summary>
    internal unsafe static void SwapNodePointers(Standard.ic** _Left, Standard.ic** _Right)
    {
        var temporary = *(long*)(_Left);
        *(long*)(_Left) = *(long*)(_Right);
        *(long*)(_Right) = temporary;
    }

    /// <summary>
    /// Swaps two single bytes.
    /// </summary>
    internal unsafe static void SwapBytes(sbyte* _Left, sbyte* _Right)
    {
        var temporary = *(_Left);
        *(_Left) = *(_Right);
        *(_Right) = temporary;
    }

    /// <summary>
    /// Guarded store: writes value's 8 bytes only when _Ptr is non-null.
    /// </summary>
    internal unsafe static void ConstructNodePointer(Standard.ie* self, Standard.ic** _Ptr, Standard.ic** value)
    {
        if ((_Ptr != null))
        {
            *(long*)(_Ptr) = *(long*)(value);
        }
    }

    internal unsafe static Networking.clr.@internal.ClrHttpReplyImpl* ConstructClrHttpReplyImpl(Networking.clr.@internal.ClrHttpReplyImpl* self)
    {
        // The reply slot starts as a handle with a null target. HasHttpResponseTask then
        // reports false until a task is stored.
        var handle = GCHandle.Alloc((object)(null));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Allocates a normal handle for the task and writes it at offset 0; pair it with
    /// FreeResponseTask.
    /// </summary>
    internal unsafe static msclr.HttpResponseTaskHandle* ConstructHttpResponseTaskHandle(msclr.HttpResponseTaskHandle* self, Task<HttpResponseMessage> _ptr)
    {
        var handle = GCHandle.Alloc((object)(_ptr));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Frees the task handle and zeroes its slot; the task itself is not disposed here.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeResponseTask(HttpResponseTaskRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Free();
        *(long*)(self) = 0L;
    }

    /// <summary>
    /// Writes a new handle for value at offset 0 without freeing a previous one.
    /// </summary>
    internal unsafe static HttpResponseTaskRoot* AllocateResponseTask(HttpResponseTaskRoot* self, Task<HttpResponseMessage> value)
    {
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    internal unsafe static void NoOpComparatorSwapAlt(Standard.hz* _Left, Standard.hz* _Right)
    {
    }

    /// <summary>
    /// Same 8-byte swap as SwapNodePointers.
    /// </summary>
    internal unsafe static void SwapNodePointersValue(Standard.ic** _Left, Standard.ic** _Right)
    {
        var temporary = *(long*)(_Left);
        *(long*)(_Left) = *(long*)(_Right);
        *(long*)(_Right) = temporary;
    }

    /// <summary>
    /// A null pointer is skipped; otherwise the task handle is destroyed and then the impl's 8
    /// bytes are freed.
    /// </summary>
    internal unsafe static void DeleteClrHttpReplyImpl(Networking.clr.@internal.ClrHttpReplyImpl* i_pImpl)
    {
        if ((i_pImpl != null))
        {
            DestroyHttpResponseTaskHandle((msclr.HttpResponseTaskHandle*)(i_pImpl));
            delete((void*)(i_pImpl), 8uL);
        }
    }

    /// <summary>
    /// Allocates 8 bytes and moves the task from i_pImpl into a new handle, so i_pImpl keeps a null
    /// target. If the move throws, the finally block frees the 8 bytes.
    /// </summary>
    internal unsafe static Networking.clr.@internal.ClrHttpReplyImpl* CreateClrHttpReplyImpl(Networking.clr.@internal.ClrHttpReplyImpl* i_pImpl)
    {
        var memory = (Networking.clr.@internal.ClrHttpReplyImpl*)(@new(8uL));
        var constructed = false;
        Networking.clr.@internal.ClrHttpReplyImpl* result;
        try
        {
            if ((memory != null))
            {
                ConstructHttpResponseTaskHandle((msclr.HttpResponseTaskHandle*)(memory), (msclr.HttpResponseTaskHandle*)(i_pImpl));
                result = memory;
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if ((!constructed))
            {
                delete((void*)(memory), 8uL);
            }
        }
        return result;
    }

    /// <summary>
    /// Always true, so any two of these allocators are treated as interchangeable.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AllocatorsEqual(Standard.hu* _Left, Standard.hu* _Right)
    {
        return true;
    }

    internal unsafe static void NoOpPathAllocatorSwap(Standard.hu* _Left, Standard.hu* _Right, Standard.hn tag)
    {
    }

    internal unsafe static Standard.ie* ForwardNodeAllocatorAlt(Standard.ie* _Arg)
    {
        return _Arg;
    }

    internal unsafe static ulong* ForwardUlongRef(ulong* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void NoOpNodeDestroyAlt(Standard.im* _Al, Standard.ic** _Ptr)
    {
    }

    internal unsafe static Standard.hz* ForwardComparator(Standard.hz* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard._Zero_then_variadic_args_t* ForwardZeroArgsTag(Standard._Zero_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    internal unsafe static sbyte* ForwardBytePointer(sbyte* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.ic** ForwardNodePointerRefAlt(Standard.ic** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded 8-byte pointer store; a null _Ptr writes nothing.
    /// </summary>
    internal unsafe static void ConstructNodePointerAlt(Standard.im* _Al, Standard.ic** _Ptr, Standard.ic** value)
    {
        if ((_Ptr != null))
        {
            *(long*)(_Ptr) = *(long*)(value);
        }
    }

    /// <summary>
    /// Always destroys the task handle; bit 0 of flags also frees the 8 bytes, so flags 1 frees
    /// them and flags 0 does not.
    /// </summary>
    internal unsafe static void* DeleteClrHttpReplyImplWithFlag(Networking.clr.@internal.ClrHttpReplyImpl* self, uint flags)
    {
        DestroyHttpResponseTaskHandle((msclr.HttpResponseTaskHandle*)(self));
        if (((flags & 1u) != 0u))
        {
            delete((void*)(self), 8uL);
        }
        return self;
    }

    /// <summary>
    /// Moves the task from other into a new handle for self; other keeps a null target.
    /// </summary>
    [SpecialName]
    internal unsafe static Networking.clr.@internal.ClrHttpReplyImpl* ConstructClrHttpReplyImpl(Networking.clr.@internal.ClrHttpReplyImpl* self, Networking.clr.@internal.ClrHttpReplyImpl* other)
    {
        ConstructHttpResponseTaskHandle((msclr.HttpResponseTaskHandle*)(self), (msclr.HttpResponseTaskHandle*)(other));
        return self;
    }

    /// <summary>
    /// Destroys the task handle but leaves the impl's memory to the caller.
    /// </summary>
    internal unsafe static void DestroyClrHttpReplyImpl(Networking.clr.@internal.ClrHttpReplyImpl* self)
    {
        DestroyHttpResponseTaskHandle((msclr.HttpResponseTaskHandle*)(self));
    }

    internal unsafe static Standard.hu* CopyPathAllocator(Standard.hu* self, Standard.hu* _Right)
    {
        return self;
    }

    internal unsafe static Standard.ie* CopyNodeAllocator(Standard.ie* self)
    {
        return self;
    }

    /// <summary>
    /// Writes the node found by FindLowerBoundNode for _Keyval into result's first 8 bytes and
    /// returns result.
    /// </summary>
    internal unsafe static Standard.hw* FindLowerBound(Standard.hs* self, Standard.hw* result, Standard.ak* _Keyval)
    {
        *(long*)(result) = (long)FindLowerBoundNode(self, _Keyval);
        return result;
    }

    /// <summary>
    /// Moves the task from _right into a new handle for self; _right stays allocated with a null
    /// target.
    /// </summary>
    [SpecialName]
    internal unsafe static msclr.HttpResponseTaskHandle* ConstructHttpResponseTaskHandle(msclr.HttpResponseTaskHandle* self, msclr.HttpResponseTaskHandle* _right)
    {
        var value = GetResponseTask((HttpResponseTaskRoot*)(_right));
        SetResponseTask((HttpResponseTaskRoot*)(_right), null);
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// True only when ComparePaths is negative: a result of -1 gives true, while 0 (equal keys) or
    /// 1 gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsLessThanPath(Standard.hz* self, Standard.ak* _Left, Standard.ak* _Right)
    {
        var isLess = (ComparePaths(_Left, _Right) < 0 ? 1 : 0);
        return (byte)(isLess) != 0;
    }

    internal unsafe static Standard.im* CopyNodeAllocatorAlt(Standard.im* self)
    {
        return self;
    }

    /// <summary>
    /// The key sits at the start of the value, so the value's address is returned as the key's.
    /// </summary>
    internal unsafe static Standard.ak* GetKeyFromValue(Standard.hs* self, Standard.RawBlock56A* _Val)
    {
        return (Standard.ak*)(_Val);
    }

    /// <summary>
    /// Takes the task out and leaves a null target; the task is not disposed, so the caller owns
    /// it.
    /// </summary>
    internal unsafe static Task<HttpResponseMessage> ReleaseHttpResponseTask(msclr.HttpResponseTaskHandle* self)
    {
        var value = GetResponseTask((HttpResponseTaskRoot*)(self));
        SetResponseTask((HttpResponseTaskRoot*)(self), null);
        return value;
    }

    /// <summary>
    /// Always true for these allocators.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool PathAllocatorsEqual(Standard.ik* first, Standard.ik* second)
    {
        return true;
    }

    internal unsafe static Standard.hz* ForwardComparatorAlt(Standard.hz* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.ic** ForwardNodePointerRefValue(Standard.ic** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores value's address in the first 8 bytes; GetPathFromTuple reads it back.
    /// </summary>
    internal unsafe static Standard.RawBlock8A* ConstructPathReference(Standard.RawBlock8A* self, Standard.ak* value)
    {
        *(long*)(self) = (long)value;
        return self;
    }

    internal unsafe static Standard.gn* ConstructEmptyTuple(Standard.gn* self)
    {
        return self;
    }

    internal unsafe static Standard.hu* ForwardPathAllocator(Standard.hu* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard._One_then_variadic_args_t* ForwardOneArgTag(Standard._One_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void NoOpNodeDestroyValue(Standard.im* self, Standard.ic** _Ptr)
    {
    }

    internal unsafe static Standard.ak* UnfancyPath(Standard.ak* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void ConstructNodePointerValue(Standard.im* self, Standard.ic** _Ptr, Standard.ic** value)
    {
        if ((_Ptr != null))
        {
            *(long*)(_Ptr) = *(long*)(value);
        }
    }

    /// <summary>
    /// Same negative-only test as IsLessThanPath, with no comparator object.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsLessThanPathValue(Standard.ak* _Left, Standard.ak* _Right)
    {
        var isLess = (ComparePaths(_Left, _Right) < 0 ? 1 : 0);
        return (byte)(isLess) != 0;
    }

    /// <summary>
    /// Returns the value's address as the key's, as in GetKeyFromValue.
    /// </summary>
    internal unsafe static Standard.ak* GetKeyFromValueAlt(Standard.RawBlock56A* _Val)
    {
        return (Standard.ak*)(_Val);
    }

    internal unsafe static Standard.ie* CopyNodeAllocator(Standard.ie* self, Standard.ie* _Right)
    {
        return self;
    }

    /// <summary>
    /// Same ComparePaths &lt; 0 test, with the tree pointer unused.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsLessThanPathInHash(Standard.hs* self, Standard.ak* _Left, Standard.ak* _Right)
    {
        var isLess = (ComparePaths(_Left, _Right) < 0 ? 1 : 0);
        return (byte)(isLess) != 0;
    }

    [SpecialName]
    internal unsafe static Standard.im* CopyNodeAllocatorAlt(Standard.im* self, Standard.im* other)
    {
        return self;
    }

    /// <summary>
    /// Stores _This_arg's address in the first 8 bytes, like ConstructPathReference.
    /// </summary>
    internal unsafe static Standard.RawBlock8A* ConstructPathReferenceAlt(Standard.RawBlock8A* self, Standard.ak* _This_arg)
    {
        *(long*)(self) = (long)_This_arg;
        return self;
    }

    internal unsafe static Standard.piecewise_construct_t* ForwardPiecewiseTag(Standard.piecewise_construct_t* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.RawBlock8A* ForwardPathReference(Standard.RawBlock8A* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.gn* ForwardEmptyTuple(Standard.gn* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.hw* ForwardIterator(Standard.hw* _Arg)
    {
        return _Arg;
    }

    internal unsafe static bool* ForwardBool(bool* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.hw* ForwardIteratorAlt(Standard.hw* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Releases the shared iterator part through ReleaseIteratorBase and returns self.
    /// </summary>
    internal unsafe static Standard.hm* DestroyIteratorHandle(Standard.hm* self)
    {
        ReleaseIteratorBase((Standard.il*)(self));
        return self;
    }

    /// <summary>
    /// Sets the stored node pointer to 0, so the iterator refers to no node.
    /// </summary>
    internal unsafe static Standard.hm* ConstructIteratorAtNode(Standard.hm* self)
    {
        *(long*)(self) = 0L;
        return self;
    }

    /// <summary>
    /// Frees one 88-byte node, like FreeNode.
    /// </summary>
    internal unsafe static void FreeNodeAlt(Standard.hy* self, Standard.ic* _Pnode)
    {
        DeallocateElements((void*)(_Pnode), 1uL, 88uL);
    }

    /// <summary>
    /// Starts the iterator base with a zero node pointer.
    /// </summary>
    internal unsafe static Standard.il* ConstructIteratorBase(Standard.il* self)
    {
        *(long*)(self) = 0L;
        return self;
    }

    internal unsafe static Standard.gn* ConstructEmptyTupleExact(Standard.gn* self, Standard._Exact_args_t tag)
    {
        return self;
    }

    /// <summary>
    /// Stores _Arg's address in the first 8 bytes.
    /// </summary>
    internal unsafe static Standard.iu* ConstructPathHolder(Standard.iu* self, Standard.ak* _Arg)
    {
        *(long*)(self) = (long)_Arg;
        return self;
    }

    /// <summary>
    /// Reinterprets the allocator as Standard.im* and forwards the piecewise key and value
    /// arguments to ConstructNodeValue.
    /// </summary>
    internal unsafe static void ConstructNodeValueWithAlloc(Standard.ie* self, Standard.RawBlock56A* _Ptr, Standard.piecewise_construct_t* tag, Standard.RawBlock8A* keyArgs, Standard.gn* valueArgs)
    {
        ConstructNodeValue((Standard.im*)(self), _Ptr, tag, keyArgs, valueArgs);
    }

    internal unsafe static Standard.RawBlock56A* ForwardNodeValueArg(Standard.RawBlock56A* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Releases the iterator base through ReleaseIteratorBase.
    /// </summary>
    internal unsafe static Standard.hw* DestroyTreeIterator(Standard.hw* self)
    {
        ReleaseIteratorBase((Standard.il*)(self));
        return self;
    }

    /// <summary>
    /// Fixed size cap that does not depend on self; the node-count caps below return the same
    /// constant.
    /// </summary>
    internal unsafe static ulong MaxHashSize(Standard.hs* self)
    {
        return 209622091746699450uL;
    }

    internal unsafe static ulong MaxNodeCount(Standard.ie* self, Standard._Nil tag)
    {
        return 209622091746699450uL;
    }

    internal unsafe static Standard.ie* GetNodeAllocatorAlt(Standard.hy* self)
    {
        return (Standard.ie*)(self);
    }

    internal unsafe static Standard.ie* GetNodeAllocatorFromValAlt(Standard.ii* self)
    {
        return (Standard.ie*)(self);
    }

    internal unsafe static ulong MaxNodeCountForAllocator(Standard.im* _Al)
    {
        return 209622091746699450uL;
    }

    internal unsafe static ulong MaxNodeCountAlt(Standard.im* self)
    {
        return 209622091746699450uL;
    }

    /// <summary>
    /// Forwards the piecewise arguments directly to ConstructNodeValue.
    /// </summary>
    internal unsafe static void ConstructNodeValueAlt(Standard.im* _Al, Standard.RawBlock56A* _Ptr, Standard.piecewise_construct_t* tag, Standard.RawBlock8A* keyArgs, Standard.gn* valueArgs)
    {
        ConstructNodeValue(_Al, _Ptr, tag, keyArgs, valueArgs);
    }

    /// <summary>
    /// Returns _Node unchanged; value is not examined.
    /// </summary>
    internal unsafe static Standard.ic* CheckNodeValue(Standard.hs* self, Standard.ic* _Node, Standard.RawBlock56A* value)
    {
        return _Node;
    }

    internal unsafe static Standard.RawBlock8A* ForwardPathReferenceAlt(Standard.RawBlock8A* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads back the address that ConstructPathReference stored in the first 8 bytes.
    /// </summary>
    internal unsafe static Standard.ak* GetPathFromTuple(Standard.RawBlock8A* _Tuple)
    {
        return (Standard.ak*)(*(long*)(_Tuple));
    }

    internal unsafe static Standard.hu* CopyPathAllocatorAlt(Standard.hu* self)
    {
        return self;
    }

    internal unsafe static Standard.ik* CopyPathElementAllocator(Standard.ik* self)
    {
        return self;
    }

    internal unsafe static Standard.ak* ForwardPathValue(Standard.ak* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Move-constructs the streamer pimpl source-first: other's state goes into self.
    /// </summary>
    [SpecialName]
    internal unsafe static Networking.clr.ClrBlock24E* ConstructClrBlock24E(Networking.clr.ClrBlock24E* self, Networking.clr.ClrBlock24E* other)
    {
        MoveClrStreamerPimpl((Networking.clr.@internal.ClrStreamerPimpl*)(other), (Networking.clr.@internal.ClrStreamerPimpl*)(self));
        return self;
    }

    /// <summary>
    /// Move-assigns the streamer pimpl with self first and returns self.
    /// </summary>
    internal unsafe static Networking.clr.ClrBlock24E* MoveAssignClrBlock24E(Networking.clr.ClrBlock24E* self, Networking.clr.ClrBlock24E* other)
    {
        MoveAssignClrStreamerPimpl((Networking.clr.@internal.ClrStreamerPimpl*)(self), (Networking.clr.@internal.ClrStreamerPimpl*)(other));
        return self;
    }

    /// <summary>
    /// Copy-assigns the streamer pimpl and returns self.
    /// </summary>
    internal unsafe static Networking.clr.ClrBlock24E* CopyAssignClrBlock24E(Networking.clr.ClrBlock24E* self, Networking.clr.ClrBlock24E* other)
    {
        CopyClrStreamerPimpl((Networking.clr.@internal.ClrStreamerPimpl*)(self), (Networking.clr.@internal.ClrStreamerPimpl*)(other));
        return self;
    }

    /// <summary>
    /// This request callback and the four after it do nothing with their arguments.
    /// </summary>
    internal unsafe static void NoOpRequestCallback5(Networking.clr.@internal.d.__l2.RequestCallback5* self, Standard.ak* path, int first, int second, int third, Networking.clr.ClrHttpContent* content)
    {
    }

    internal unsafe static void NoOpRequestCallback4(Networking.clr.@internal.d.__l2.RequestCallback4* self, Standard.ak* path, int first, int second, Networking.clr.ClrHttpContent* content)
    {
    }

    internal unsafe static void NoOpRequestCallback2(Networking.clr.@internal.d.__l2.RequestCallback2* self, Standard.ak* path, Networking.clr.ClrHttpContent* content)
    {
    }

    internal unsafe static void NoOpPathCallback2(Networking.clr.@internal.d.__l2.PathCallback2* self, Standard.ak* first, Standard.ak* second)
    {
    }

    internal unsafe static void NoOpPathCallback3(Networking.clr.@internal.d.__l2.PathCallback3* self, Standard.ak* first, Standard.ak* second, Standard.ak* third)
    {
    }

    /// <summary>
    /// Returns the ClrManagedStreamerImpl target of the handle at offset 0.
    /// </summary>
    internal unsafe static Networking.clr.@internal.ClrManagedStreamerImpl GetManagedStreamerImpl(msclr.ManagedStreamerHandle* self)
    {
        return GetManagedStreamerTarget((ManagedStreamerRoot*)(self));
    }

    /// <summary>
    /// Allocates a normal handle for the streamer and writes it at offset 0.
    /// </summary>
    internal unsafe static msclr.ManagedStreamerHandle* ConstructManagedStreamerHandle(msclr.ManagedStreamerHandle* self, Networking.clr.@internal.ClrManagedStreamerImpl _ptr)
    {
        var handle = GCHandle.Alloc((object)(_ptr));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Returns the StreamServer target of the handle at offset 0.
    /// </summary>
    internal unsafe static StreamServer GetStreamServer(msclr.StreamServerHandle* self)
    {
        return GetStreamServerTarget((StreamServerRoot*)(self));
    }

    /// <summary>
    /// Stores _right through ResetStreamServer and returns self.
    /// </summary>
    internal unsafe static msclr.StreamServerHandle* AssignStreamServer(msclr.StreamServerHandle* self, StreamServer _right)
    {
        ResetStreamServer(self, _right);
        return self;
    }

    /// <summary>
    /// Allocates a normal handle for the StreamServer and writes it at offset 0.
    /// </summary>
    internal unsafe static msclr.StreamServerHandle* ConstructStreamServerHandle(msclr.StreamServerHandle* self, StreamServer _ptr)
    {
        var handle = GCHandle.Alloc((object)(_ptr));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Maps the handle's state to one of two fixed strings: _safe_true when a PeerServer is
    /// present, _safe_false when the target is null.
    /// </summary>
    internal unsafe static string GetSafeBoolString(msclr.PeerServerHandle* self)
    {
        var hasValue = ((object)GetPeerServerTarget((PeerServerRoot*)(self)) == null) ? 0 : 1;
        string result;
        if (((byte)(hasValue) != default(byte)))
        {
            result = msclr._detail_class._safe_true;
        }
        else
        {
            result = msclr._detail_class._safe_false;
        }
        return result;
    }

    /// <summary>
    /// Returns the PeerServer target without changing the handle.
    /// </summary>
    internal unsafe static PeerServer GetPeerServer(msclr.PeerServerHandle* self)
    {
        return GetPeerServerTarget((PeerServerRoot*)(self));
    }

    internal unsafe static PeerServer GetPeerServerAlt(msclr.PeerServerHandle* self)
    {
        return GetPeerServerTarget((PeerServerRoot*)(self));
    }

    /// <summary>
    /// Stores _right through ResetPeerServer and returns self.
    /// </summary>
    internal unsafe static msclr.PeerServerHandle* AssignPeerServer(msclr.PeerServerHandle* self, PeerServer _right)
    {
        ResetPeerServer(self, _right);
        return self;
    }

    /// <summary>
    /// Allocates a normal handle for the PeerServer and writes it at offset 0.
    /// </summary>
    internal unsafe static msclr.PeerServerHandle* ConstructPeerServerHandle(msclr.PeerServerHandle* self, PeerServer _ptr)
    {
        var handle = GCHandle.Alloc((object)(_ptr));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Returns the Peer target without changing the handle.
    /// </summary>
    internal unsafe static Peer GetPeer(msclr.PeerHandle* self)
    {
        return GetPeerTarget((PeerRoot*)(self));
    }

    /// <summary>
    /// Stores _right through ResetPeer and returns self.
    /// </summary>
    internal unsafe static msclr.PeerHandle* AssignPeer(msclr.PeerHandle* self, Peer _right)
    {
        ResetPeer(self, _right);
        return self;
    }

    /// <summary>
    /// Allocates a normal handle for the Peer and writes it at offset 0.
    /// </summary>
    internal unsafe static msclr.PeerHandle* ConstructPeerHandle(msclr.PeerHandle* self, Peer _ptr)
    {
        var handle = GCHandle.Alloc((object)(_ptr));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Reinterprets the object as its storage type and delegates cleanup to TidyStringVector; the
    /// next four Dispose methods follow the same pattern for their own Tidy routines.
    /// </summary>
    internal unsafe static void DisposeStringVector(Standard.jo* self)
    {
        TidyStringVector((Standard.ka*)(self));
    }

    internal unsafe static void DisposeCookieVector(Standard.jn* self)
    {
        TidyCookieVector((Standard.kb*)(self));
    }

    internal unsafe static void DisposeHandleVector(Standard.jm* self)
    {
        TidyHandleVector((Standard.kc*)(self));
    }

    internal unsafe static void DisposePeerVector(Standard.jl* self)
    {
        TidyPeerVector((Standard.kd*)(self));
    }

    internal unsafe static void DisposeStreamVector(Standard.jk* self)
    {
        TidyStreamVector((Standard.ke*)(self));
    }

    /// <summary>
    /// Returns the 8-byte value at offset 0 as a double pointer, which may be null.
    /// </summary>
    internal unsafe static double* GetDoublePointer(Standard.RawBlock24A* self)
    {
        return (double*)(*(long*)(self));
    }

    /// <summary>
    /// Delegates cleanup to TidyRawBlock24C.
    /// </summary>
    internal unsafe static void ClearDoubleVector(Standard.RawBlock24C* self)
    {
        TidyRawBlock24C(self);
    }

    /// <summary>
    /// Move-constructs from i_pimpl into self, with i_pimpl as the source.
    /// </summary>
    [SpecialName]
    internal unsafe static Networking.clr.@internal.ClrStreamerPimpl* ConstructClrStreamerPimpl(Networking.clr.@internal.ClrStreamerPimpl* self, Networking.clr.@internal.ClrStreamerPimpl* i_pimpl)
    {
        MoveClrStreamerPimpl(i_pimpl, self);
        return self;
    }

    /// <summary>
    /// Takes the stored buffer pointer and zeroes the slot, so the caller now owns the buffer and
    /// FreeBufferPointer no longer sees it.
    /// </summary>
    internal unsafe static sbyte* ReleaseBufferPointer(msclr.interop.details.ju* self)
    {
        var buffer = *(long*)(self);
        *(long*)(self) = 0L;
        return (sbyte*)(buffer);
    }

    /// <summary>
    /// Reads the stored buffer pointer without changing the slot.
    /// </summary>
    internal unsafe static sbyte* PeekBufferPointer(msclr.interop.details.ju* self)
    {
        return (sbyte*)(*(long*)(self));
    }

    /// <summary>
    /// Releases the stored buffer with the unsized ReleaseMemory; the slot keeps the old address
    /// afterwards.
    /// </summary>
    internal unsafe static void FreeBufferPointer(msclr.interop.details.ju* self)
    {
        ReleaseMemory((void*)(*(long*)(self)));
    }

    /// <summary>
    /// Stores a new block of _size bytes from AllocateArray at offset 0, writing over any earlier
    /// pointer there.
    /// </summary>
    internal unsafe static msclr.interop.details.ju* AllocateBufferPointer(msclr.interop.details.ju* self, ulong _size)
    {
        *(long*)(self) = (long)AllocateArray(_size);
        return self;
    }

    /// <summary>
    /// Forwards to the three-argument ResizeString with a fill value of 0, so any added positions
    /// are filled with zero bytes.
    /// </summary>
    internal unsafe static void ResizeString(Standard.ak* self, ulong _Newsize)
    {
        ResizeString(self, _Newsize, (sbyte)(0));
    }

    /// <summary>
    /// Returns self as the slot holding the double pointer at offset 0.
    /// </summary>
    internal unsafe static double** GetDoublePointerRef(Standard.jw* self)
    {
        return (double**)(self);
    }

    internal unsafe static Standard.jy* GetStreamElementAllocator(Standard.jx* self)
    {
        return (Standard.jy*)(self);
    }

    /// <summary>
    /// Delegates to TidyStringVector; the next four methods do the same for their own storage
    /// types.
    /// </summary>
    internal unsafe static void DestroyStringVectorStorage(Standard.ka* self)
    {
        TidyStringVector(self);
    }

    internal unsafe static void DestroyCookieVectorStorage(Standard.kb* self)
    {
        TidyCookieVector(self);
    }

    internal unsafe static void DestroyHandleVectorStorage(Standard.kc* self)
    {
        TidyHandleVector(self);
    }

    internal unsafe static void DestroyPeerVectorStorage(Standard.kd* self)
    {
        TidyPeerVector(self);
    }

    internal unsafe static void DestroyStreamVectorStorage(Standard.ke* self)
    {
        TidyStreamVector(self);
    }

    /// <summary>
    /// Handle read at offset 0, cast to ClrManagedStreamerImpl; a zeroed slot throws on conversion.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Networking.clr.@internal.ClrManagedStreamerImpl GetManagedStreamerTarget(ManagedStreamerRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        return (Networking.clr.@internal.ClrManagedStreamerImpl)(handle.Target);
    }

    /// <summary>
    /// Frees the streamer handle and zeroes its slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeManagedStreamerTarget(ManagedStreamerRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Free();
        *(long*)(self) = 0L;
    }

    /// <summary>
    /// Writes a new handle for value at offset 0 without freeing a previous one.
    /// </summary>
    internal unsafe static ManagedStreamerRoot* AllocateManagedStreamerTarget(ManagedStreamerRoot* self, Networking.clr.@internal.ClrManagedStreamerImpl value)
    {
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// True when the handle holds a non-null streamer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasManagedStreamer(msclr.ManagedStreamerHandle* self)
    {
        var hasValue = (GetManagedStreamerTarget((ManagedStreamerRoot*)(self)) == null) ? 0 : 1;
        return (byte)(hasValue) != 0;
    }

    /// <summary>
    /// Handle read at offset 0, cast to StreamServer.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static StreamServer GetStreamServerTarget(StreamServerRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        return (StreamServer)(handle.Target);
    }

    /// <summary>
    /// Frees the StreamServer handle and zeroes its slot; the server is not disposed here.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeStreamServerTarget(StreamServerRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Free();
        *(long*)(self) = 0L;
    }

    /// <summary>
    /// Writes a new handle for value at offset 0 without freeing a previous one.
    /// </summary>
    internal unsafe static StreamServerRoot* AllocateStreamServerTarget(StreamServerRoot* self, StreamServer value)
    {
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// True when the handle holds a non-null StreamServer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasStreamServer(msclr.StreamServerHandle* self)
    {
        var hasValue = ((object)GetStreamServerTarget((StreamServerRoot*)(self)) == null) ? 0 : 1;
        return (byte)(hasValue) != 0;
    }

    internal unsafe static msclr.StreamServerHandle* AssignStreamServerAlt(msclr.StreamServerHandle* self, StreamServer _right)
    {
        ResetStreamServer(self, _right);
        return self;
    }

    /// <summary>
    /// Handle read at offset 0, cast to PeerServer.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static PeerServer GetPeerServerTarget(PeerServerRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        return (PeerServer)(handle.Target);
    }

    /// <summary>
    /// Frees the PeerServer handle and zeroes its slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreePeerServerTarget(PeerServerRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Free();
        *(long*)(self) = 0L;
    }

    /// <summary>
    /// Writes a new handle for value at offset 0 without freeing a previous one.
    /// </summary>
    internal unsafe static PeerServerRoot* AllocatePeerServerTarget(PeerServerRoot* self, PeerServer value)
    {
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// True when the handle holds a non-null PeerServer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasPeerServer(msclr.PeerServerHandle* self)
    {
        var hasValue = ((object)GetPeerServerTarget((PeerServerRoot*)(self)) == null) ? 0 : 1;
        return (byte)(hasValue) != 0;
    }

    internal unsafe static msclr.PeerServerHandle* AssignPeerServerAlt(msclr.PeerServerHandle* self, PeerServer _right)
    {
        ResetPeerServer(self, _right);
        return self;
    }

    /// <summary>
    /// Handle read at offset 0, cast to Peer.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Peer GetPeerTarget(PeerRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        return (Peer)(handle.Target);
    }

    /// <summary>
    /// Frees the Peer handle and zeroes its slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreePeerTarget(PeerRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Free();
        *(long*)(self) = 0L;
    }

    /// <summary>
    /// Writes a new handle for value at offset 0 without freeing a previous one.
    /// </summary>
    internal unsafe static PeerRoot* AllocatePeerTarget(PeerRoot* self, Peer value)
    {
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// True when the handle holds a non-null Peer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasPeer(msclr.PeerHandle* self)
    {
        var hasValue = ((object)GetPeerTarget((PeerRoot*)(self)) == null) ? 0 : 1;
        return (byte)(hasValue) != 0;
    }

    internal unsafe static msclr.PeerHandle* AssignPeerAlt(msclr.PeerHandle* self, Peer _right)
    {
        ResetPeer(self, _right);
        return self;
    }

    /// <summary>
    /// Returns result unchanged; self and tag are unused.
    /// </summary>
    internal unsafe static Standard.hu* SelectPathAllocator(Standard.hu* self, Standard.hu* result, Standard._Nil tag)
    {
        return result;
    }

    internal unsafe static Standard.ak** GetPathPointerRefAlt(Standard.ht* self)
    {
        return (Standard.ak**)(self);
    }

    internal unsafe static Standard.hu* GetPathAllocatorAlt(Standard.ht* self)
    {
        return (Standard.hu*)(self);
    }

    internal unsafe static void NoOpPathAllocInitAlt(Standard.ht* self, Standard.hu* _Al)
    {
    }

    /// <summary>
    /// Reinterprets both objects as their storage type and moves _Right's storage into self; the
    /// next four methods do the same for their own types.
    /// </summary>
    internal unsafe static void MoveStringVector(Standard.jo* self, Standard.jo* _Right)
    {
        MoveStringVectorStorage((Standard.ka*)(self), (Standard.ka*)(_Right));
    }

    internal unsafe static void MoveCookieVector(Standard.jn* self, Standard.jn* _Right)
    {
        MoveCookieVectorStorage((Standard.kb*)(self), (Standard.kb*)(_Right));
    }

    internal unsafe static void MoveHandleVector(Standard.jm* self, Standard.jm* _Right)
    {
        MoveHandleVectorStorage((Standard.kc*)(self), (Standard.kc*)(_Right));
    }

    internal unsafe static void MovePeerVector(Standard.jl* self, Standard.jl* _Right)
    {
        MovePeerVectorStorage((Standard.kd*)(self), (Standard.kd*)(_Right));
    }

    internal unsafe static void MoveStreamVector(Standard.jk* self, Standard.jk* _Right)
    {
        MoveStreamVectorStorage((Standard.ke*)(self), (Standard.ke*)(_Right));
    }

    /// <summary>
    /// No-op over the range first to last; no element is destroyed here.
    /// </summary>
    internal unsafe static void NoOpPathRangeDestroy(Standard.RawBlock24B* self, Standard.ak* first, Standard.ak* last)
    {
    }

    /// <summary>
    /// Copies self's first 8 bytes into result and returns result.
    /// </summary>
    internal unsafe static Standard.ix* CopyStreamRange(Standard.RawBlock24B* self, Standard.ix* result)
    {
        *(long*)(result) = *(long*)(self);
        return result;
    }

    internal unsafe static Standard.kk* GetDoubleVectorScalar(Standard.jw* self)
    {
        return (Standard.kk*)(self);
    }

    internal unsafe static Standard.jy* GetStreamElementAllocatorAlt(Standard.kl* self)
    {
        return (Standard.jy*)(self);
    }

    /// <summary>
    /// Releases _Count elements of 64 bytes each at _Ptr.
    /// </summary>
    internal unsafe static void DeallocateStreamElements(Standard.jy* self, Standard.RawBlock64A* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 64uL);
    }

    /// <summary>
    /// Returns self as the slot holding the element pointer at offset 0.
    /// </summary>
    internal unsafe static Standard.RawBlock64A** GetStreamElementPointerRef(Standard.jx* self)
    {
        return (Standard.RawBlock64A**)(self);
    }

    internal unsafe static void NoOpStreamElementSwap(Standard.jx* self, Standard.jx* _Right)
    {
    }

    internal unsafe static void NoOpStreamElementOrphan(Standard.jx* self)
    {
    }

    /// <summary>
    /// Same reference means no action; otherwise the old StreamServer is disposed when it
    /// implements IDisposable, then _new_ptr is written into the existing handle.
    /// </summary>
    internal unsafe static void ResetStreamServer(msclr.StreamServerHandle* self, StreamServer _new_ptr)
    {
        if (((object)GetStreamServerTarget((StreamServerRoot*)(self)) != (object)_new_ptr))
        {
            var hasValue = ((object)GetStreamServerTarget((StreamServerRoot*)(self)) == null) ? 0 : 1;
            if (((byte)(hasValue) != default(byte)))
            {
                var disposable = (object)GetStreamServerTarget((StreamServerRoot*)(self)) as IDisposable;
                if ((disposable != null))
                {
                    disposable.Dispose();
                }
            }
            WriteStreamServerTarget((StreamServerRoot*)(self), _new_ptr);
        }
    }

    /// <summary>
    /// Same pattern for PeerServer: dispose the old target if it is IDisposable and differs, then
    /// store the new one.
    /// </summary>
    internal unsafe static void ResetPeerServer(msclr.PeerServerHandle* self, PeerServer _new_ptr)
    {
        if (((object)GetPeerServerTarget((PeerServerRoot*)(self)) != (object)_new_ptr))
        {
            var hasValue = ((object)GetPeerServerTarget((PeerServerRoot*)(self)) == null) ? 0 : 1;
            if (((byte)(hasValue) != default(byte)))
            {
                var disposable = (object)GetPeerServerTarget((PeerServerRoot*)(self)) as IDisposable;
                if ((disposable != null))
                {
                    disposable.Dispose();
                }
            }
            WritePeerServerTarget((PeerServerRoot*)(self), _new_ptr);
        }
    }

    /// <summary>
    /// Same pattern for Peer: a differing, disposable old peer is disposed before _new_ptr is
    /// written.
    /// </summary>
    internal unsafe static void ResetPeer(msclr.PeerHandle* self, Peer _new_ptr)
    {
        if (((object)GetPeerTarget((PeerRoot*)(self)) != (object)_new_ptr))
        {
            var hasValue = ((object)GetPeerTarget((PeerRoot*)(self)) == null) ? 0 : 1;
            if (((byte)(hasValue) != default(byte)))
            {
                var disposable = (object)GetPeerTarget((PeerRoot*)(self)) as IDisposable;
                if ((disposable != null))
                {
                    disposable.Dispose();
                }
            }
            WritePeerTarget((PeerRoot*)(self), _new_ptr);
        }
    }

    internal unsafe static Standard.hu* GetPathAllocatorFromValAlt(Standard.ib* self)
    {
        return (Standard.hu*)(self);
    }

    /// <summary>
    /// Stores _Parg in the first 8 bytes; _Pvector is not recorded.
    /// </summary>
    internal unsafe static Standard.ix* ConstructStreamNode(Standard.ix* self, Standard.ak* _Parg, Standard._Container_base0* _Pvector)
    {
        *(long*)(self) = (long)_Parg;
        return self;
    }

    internal unsafe static Standard.ik* ConstructPathElementAllocator(Standard.ik* self, Standard.ik* _Al)
    {
        return self;
    }

    /// <summary>
    /// Requests _Count elements of 32 bytes, the size DeallocatePaths releases.
    /// </summary>
    internal unsafe static Standard.ak* AllocateNodeBuffer(Standard.hu* self, ulong _Count)
    {
        return (Standard.ak*)(AllocateElements(_Count, 32uL, true));
    }

    internal unsafe static Standard.ig* GetPathAllocatorBaseValue(Standard.ht* self)
    {
        return (Standard.ig*)(self);
    }

    /// <summary>
    /// Fixed element-count cap, independent of self; MaxPathCount and its variants return the same
    /// value.
    /// </summary>
    internal unsafe static ulong MaxVectorSize(Standard.RawBlock24B* self)
    {
        return 576460752303423487uL;
    }

    /// <summary>
    /// Skips self-assignment; otherwise it assigns all of _Right from offset 0, using
    /// ulong.MaxValue as the count so the whole source is taken.
    /// </summary>
    internal unsafe static Standard.ak* AssignWhenDifferent(Standard.ak* self, Standard.ak* _Right)
    {
        if ((self != _Right))
        {
            AssignString(self, _Right, 0uL, ulong.MaxValue);
        }
        return self;
    }

    internal unsafe static Standard.kk* GetDoubleVectorScalarAlt(Standard.kt* self)
    {
        return (Standard.kk*)(self);
    }

    internal unsafe static Standard.ku* GetStreamElementScalar(Standard.jx* self)
    {
        return (Standard.ku*)(self);
    }

    /// <summary>
    /// Returns the storage object's own address; these address helpers apply no offset.
    /// </summary>
    internal unsafe static void* GetStringVectorAddress(Standard.ka* self)
    {
        return (void*)(self);
    }

    internal unsafe static void* GetCookieVectorAddress(Standard.kb* self)
    {
        return (void*)(self);
    }

    internal unsafe static void* GetHandleVectorAddress(Standard.kc* self)
    {
        return (void*)(self);
    }

    internal unsafe static void* GetPeerVectorAddress(Standard.kd* self)
    {
        return (void*)(self);
    }

    internal unsafe static void* GetStreamVectorAddress(Standard.ke* self)
    {
        return (void*)(self);
    }

    /// <summary>
    /// Replaces the StreamServer target in place without disposing the old one.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static StreamServerRoot* WriteStreamServerTarget(StreamServerRoot* self, StreamServer value)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// Replaces the PeerServer target in place without disposing the old one.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static PeerServerRoot* WritePeerServerTarget(PeerServerRoot* self, PeerServer value)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// Replaces the Peer target in place without disposing the old one.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static PeerRoot* WritePeerTarget(PeerRoot* self, Peer value)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Target = value;
        return self;
    }

    internal unsafe static Standard.ig* GetPathAllocatorBaseFromVal(Standard.ib* self)
    {
        return (Standard.ig*)(self);
    }

    internal unsafe static ulong MaxPathCount(Standard.hu* self, Standard._Nil tag)
    {
        return 576460752303423487uL;
    }

    /// <summary>
    /// Releases _Count 64-byte elements, like DeallocateStreamElements.
    /// </summary>
    internal unsafe static void DeallocateStreamElementsAlt(Standard.kv* self, Standard.RawBlock64A* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 64uL);
    }

    /// <summary>
    /// Requests _Count elements of 32 bytes.
    /// </summary>
    internal unsafe static Standard.ak* AllocateHandleBuffer(Standard.ik* self, ulong _Count)
    {
        return (Standard.ak*)(AllocateElements(_Count, 32uL, true));
    }

    [SpecialName]
    internal unsafe static Standard.ik* CopyPathElementAllocator(Standard.ik* self, Standard.ik* other)
    {
        return self;
    }

    internal unsafe static void NoOpStreamAllocInit(Standard.cx* self, Standard.dg* _Al)
    {
    }

    /// <summary>
    /// Assigns the whole of _Right through the four-argument AssignString without the self-check
    /// that AssignWhenDifferent has.
    /// </summary>
    internal unsafe static Standard.ak* AssignString(Standard.ak* self, Standard.ak* _Right)
    {
        return AssignString(self, _Right, 0uL, ulong.MaxValue);
    }

    internal unsafe static Standard.ku* GetStreamElementScalarAlt(Standard.kl* self)
    {
        return (Standard.ku*)(self);
    }

    internal unsafe static void* GetStringVectorAddressAlt(Standard.ka* self)
    {
        return (void*)(self);
    }

    internal unsafe static void* GetCookieVectorAddressAlt(Standard.kb* self)
    {
        return (void*)(self);
    }

    internal unsafe static void* GetHandleVectorAddressAlt(Standard.kc* self)
    {
        return (void*)(self);
    }

    internal unsafe static void* GetPeerVectorAddressAlt(Standard.kd* self)
    {
        return (void*)(self);
    }

    internal unsafe static void* GetStreamVectorAddressAlt(Standard.ke* self)
    {
        return (void*)(self);
    }

    internal unsafe static ulong MaxPathCountForAllocator(Standard.ik* _Al)
    {
        return 576460752303423487uL;
    }

    internal unsafe static ulong MaxPathCountAlt(Standard.ik* self)
    {
        return 576460752303423487uL;
    }

    internal unsafe static double* UnfancyDouble(double* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static Standard.jy* ForwardStreamElementAllocator(Standard.jy* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.RawBlock24C* ForwardRawBlock24C(Standard.RawBlock24C* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copy-constructs the range from _First up to _Last into uninitialized memory at _Ptr through
    /// UninitializedCopyPaths and returns what it returns.
    /// </summary>
    internal unsafe static Standard.ak* CopyRangeToBuffer(Standard.RawBlock24B* self, Standard.ak* _First, Standard.ak* _Last, Standard.ak* _Ptr)
    {
        return UninitializedCopyPaths(_First, _Last, _Ptr, (Standard.hu*)(self));
    }

    internal unsafe static Standard.ak* ForwardPathValueAlt(Standard.ak* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same as CopyRangeToBuffer, but takes the range as two iterator values.
    /// </summary>
    internal unsafe static Standard.ak* CopyIteratorRangeToBuffer(Standard.RawBlock24B* self, Standard.ix _First, Standard.ix _Last, Standard.ak* _Ptr)
    {
        return UninitializedCopyPathIterators(_First, _Last, _Ptr, (Standard.hu*)(self));
    }

    internal unsafe static Networking.clr.@internal.ClrStreamerPimpl* ForwardClrStreamerPimpl(Networking.clr.@internal.ClrStreamerPimpl* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.hu* ConvertPathAllocator(Standard.hu* self, Standard.ik* _Right)
    {
        return self;
    }

    internal unsafe static void NoOpPathAllocatorMove(Standard.hu* _Left, Standard.hu* _Right)
    {
    }

    internal unsafe static Standard.ka* ForwardStringVectorStorage(Standard.ka* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.kb* ForwardCookieVectorStorage(Standard.kb* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.kc* ForwardHandleVectorStorage(Standard.kc* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.kd* ForwardPeerVectorStorage(Standard.kd* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.ke* ForwardStreamVectorStorage(Standard.ke* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Unlike CopyRangeToBuffer, this moves the elements through UninitializedMovePaths, so the
    /// source range may be left changed.
    /// </summary>
    internal unsafe static Standard.ak* CopyRangeToBufferAlt(Standard.RawBlock24B* self, Standard.ak* _First, Standard.ak* _Last, Standard.ak* _Ptr)
    {
        return UninitializedMovePaths(_First, _Last, _Ptr, (Standard.hu*)(self));
    }

    /// <summary>
    /// Always false; the True variant below always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsEqualStreamRange(Standard.dg* _Left, Standard.dg* _Right)
    {
        return false;
    }

    internal unsafe static void NoOpCharAllocatorMove(Standard.dg* _Left, Standard.dg* _Right)
    {
    }

    internal unsafe static Standard.jy* CopyStreamElementAllocator(Standard.jy* self)
    {
        return self;
    }

    internal unsafe static void NoOpStreamRangeDestroy(Standard.RawBlock24C* self, Standard.RawBlock64A* first, Standard.RawBlock64A* last)
    {
    }

    /// <summary>
    /// Fixed cap, independent of self; the stream element counts below use the same value.
    /// </summary>
    internal unsafe static ulong MaxDoubleSize(Standard.RawBlock24C* self)
    {
        return 288230376151711743uL;
    }

    internal unsafe static Standard.kv* CopyStreamElementAllocatorAlt(Standard.kv* self)
    {
        return self;
    }

    internal unsafe static ulong MaxStreamElementCount(Standard.jy* self, Standard._Nil tag)
    {
        return 288230376151711743uL;
    }

    /// <summary>
    /// Requests _Count elements of 64 bytes, the size DeallocateStreamElements releases.
    /// </summary>
    internal unsafe static Standard.RawBlock64A* AllocateStringBuffer(Standard.jy* self, ulong _Count)
    {
        return (Standard.RawBlock64A*)(AllocateElements(_Count, 64uL, true));
    }

    internal unsafe static Standard.RawBlock64A** GetStreamElementPointerRefAlt(Standard.jx* self)
    {
        return (Standard.RawBlock64A**)(self);
    }

    internal unsafe static Standard.jy* GetStreamElementAllocatorValue(Standard.jx* self)
    {
        return (Standard.jy*)(self);
    }

    internal unsafe static Standard.jy* GetStreamElementAllocatorFromVal(Standard.kl* self)
    {
        return (Standard.jy*)(self);
    }

    internal unsafe static ulong MaxStreamElementCountForAllocator(Standard.kv* _Al)
    {
        return 288230376151711743uL;
    }

    internal unsafe static Standard.ku* GetStreamElementScalarValue(Standard.jx* self)
    {
        return (Standard.ku*)(self);
    }

    /// <summary>
    /// Same 64-byte allocation as AllocateStringBuffer.
    /// </summary>
    internal unsafe static Standard.RawBlock64A* AllocateStreamBuffer(Standard.kv* self, ulong _Count)
    {
        return (Standard.RawBlock64A*)(AllocateElements(_Count, 64uL, true));
    }

    internal unsafe static Standard.ku* GetStreamElementScalarFromVal(Standard.kl* self)
    {
        return (Standard.ku*)(self);
    }

    internal unsafe static ulong MaxStreamElementCountAlt(Standard.kv* self)
    {
        return 288230376151711743uL;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback5* ForwardRequestCallback5(Networking.clr.@internal.d.__l2.RequestCallback5* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback4* ForwardRequestCallback4(Networking.clr.@internal.d.__l2.RequestCallback4* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback2* ForwardRequestCallback2(Networking.clr.@internal.d.__l2.RequestCallback2* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.PathCallback2* ForwardPathCallback2(Networking.clr.@internal.d.__l2.PathCallback2* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.PathCallback3* ForwardPathCallback3(Networking.clr.@internal.d.__l2.PathCallback3* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// A null pointer is skipped; otherwise the streamer is destroyed and then its 352 bytes are
    /// freed, the size CreateClrStreamerImpl requests.
    /// </summary>
    internal unsafe static void DeleteClrStreamerImpl(Networking.clr.@internal.ClrStreamerImpl* i_pImpl)
    {
        if ((i_pImpl != null))
        {
            DestroyClrStreamerImpl(i_pImpl);
            delete((void*)(i_pImpl), 352uL);
        }
    }

    /// <summary>
    /// Allocates 352 bytes and constructs from i_pImpl; if construction throws, the finally block
    /// frees the block before the exception continues, and a null allocation returns null.
    /// </summary>
    internal unsafe static Networking.clr.@internal.ClrStreamerImpl* CreateClrStreamerImpl(Networking.clr.@internal.ClrStreamerImpl* i_pImpl)
    {
        var memory = (Networking.clr.@internal.ClrStreamerImpl*)(@new(352uL));
        var constructed = false;
        Networking.clr.@internal.ClrStreamerImpl* result;
        try
        {
            if ((memory != null))
            {
                result = ConstructClrStreamerImpl(memory, i_pImpl);
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if ((!constructed))
            {
                delete((void*)(memory), 352uL);
            }
        }
        return result;
    }

    internal unsafe static Standard.RawBlock64A* UnfancyStreamElement(Standard.RawBlock64A* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Constructs an element at _Ptr from first and second only when _Ptr is non-null.
    /// </summary>
    internal unsafe static void AssignStreamElement(Standard.jy* self, Standard.RawBlock64A* _Ptr, Standard.ak* first, Standard.ak* second)
    {
        if ((_Ptr != null))
        {
            ConstructStreamElement(_Ptr, first, second);
        }
    }

    internal unsafe static Standard.jy* ForwardStreamElementAllocatorAlt(Standard.jy* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.hu* ForwardPathAllocatorAlt(Standard.hu* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.ik* ForwardPathElementAllocator(Standard.ik* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void NoOpPathAllocatorMove(Standard.hu* first, Standard.hu* second, Standard.an tag)
    {
    }

    /// <summary>
    /// Always true, the opposite of IsEqualStreamRange.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsEqualStreamRangeTrue(Standard.dg* _Left, Standard.dg* _Right)
    {
        return true;
    }

    internal unsafe static void NoOpCharAllocatorMove(Standard.dg* first, Standard.dg* second, Standard.an tag)
    {
    }

    /// <summary>
    /// Moves the range from _First up to _Last into uninitialized memory at _Ptr and returns what
    /// UninitializedMoveStreamElements returns.
    /// </summary>
    internal unsafe static Standard.RawBlock64A* MoveStreamRange(Standard.RawBlock24C* self, Standard.RawBlock64A* _First, Standard.RawBlock64A* _Last, Standard.RawBlock64A* _Ptr)
    {
        return UninitializedMoveStreamElements(_First, _Last, _Ptr, (Standard.jy*)(self));
    }

    /// <summary>
    /// Always destroys the streamer; bit 0 of flags also frees its 352 bytes.
    /// </summary>
    internal unsafe static void* DeleteClrStreamerImplWithFlag(Networking.clr.@internal.ClrStreamerImpl* self, uint flags)
    {
        DestroyClrStreamerImpl(self);
        if (((flags & 1u) != 0u))
        {
            delete((void*)(self), 352uL);
        }
        return self;
    }

    internal unsafe static Standard.jy* CopyStreamElementAllocator(Standard.jy* self, Standard.jy* _Right)
    {
        return self;
    }

    /// <summary>
    /// Moves the streamer from _right into a new handle for self; _right stays allocated with a
    /// null target.
    /// </summary>
    [SpecialName]
    internal unsafe static msclr.ManagedStreamerHandle* ConstructManagedStreamerHandle(msclr.ManagedStreamerHandle* self, msclr.ManagedStreamerHandle* _right)
    {
        var value = GetManagedStreamerTarget((ManagedStreamerRoot*)(_right));
        WriteManagedStreamerTarget((ManagedStreamerRoot*)(_right), null);
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Moves the StreamServer into a new handle for self; _right keeps a null target and nothing is
    /// disposed.
    /// </summary>
    [SpecialName]
    internal unsafe static msclr.StreamServerHandle* ConstructStreamServerHandle(msclr.StreamServerHandle* self, msclr.StreamServerHandle* _right)
    {
        var value = GetStreamServerTarget((StreamServerRoot*)(_right));
        WriteStreamServerTarget((StreamServerRoot*)(_right), null);
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Moves the PeerServer into a new handle for self; _right keeps a null target.
    /// </summary>
    [SpecialName]
    internal unsafe static msclr.PeerServerHandle* ConstructPeerServerHandle(msclr.PeerServerHandle* self, msclr.PeerServerHandle* _right)
    {
        var value = GetPeerServerTarget((PeerServerRoot*)(_right));
        WritePeerServerTarget((PeerServerRoot*)(_right), null);
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Moves the Peer into a new handle for self; _right keeps a null target.
    /// </summary>
    [SpecialName]
    internal unsafe static msclr.PeerHandle* ConstructPeerHandle(msclr.PeerHandle* self, msclr.PeerHandle* _right)
    {
        var value = GetPeerTarget((PeerRoot*)(_right));
        WritePeerTarget((PeerRoot*)(_right), null);
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    internal unsafe static Standard.hu* CopyPathAllocatorAlt(Standard.hu* self, Standard.hu* _Right)
    {
        return self;
    }

    /// <summary>
    /// Takes the streamer out, leaving a null target in an allocated handle.
    /// </summary>
    internal unsafe static Networking.clr.@internal.ClrManagedStreamerImpl ReleaseManagedStreamer(msclr.ManagedStreamerHandle* self)
    {
        var value = GetManagedStreamerTarget((ManagedStreamerRoot*)(self));
        WriteManagedStreamerTarget((ManagedStreamerRoot*)(self), null);
        return value;
    }

    /// <summary>
    /// Takes the StreamServer out without disposing it, so the caller owns it.
    /// </summary>
    internal unsafe static StreamServer ReleaseStreamServer(msclr.StreamServerHandle* self)
    {
        var value = GetStreamServerTarget((StreamServerRoot*)(self));
        WriteStreamServerTarget((StreamServerRoot*)(self), null);
        return value;
    }

    /// <summary>
    /// Takes the PeerServer out without disposing it.
    /// </summary>
    internal unsafe static PeerServer ReleasePeerServer(msclr.PeerServerHandle* self)
    {
        var value = GetPeerServerTarget((PeerServerRoot*)(self));
        WritePeerServerTarget((PeerServerRoot*)(self), null);
        return value;
    }

    /// <summary>
    /// Takes the Peer out without disposing it.
    /// </summary>
    internal unsafe static Peer ReleasePeer(msclr.PeerHandle* self)
    {
        var value = GetPeerTarget((PeerRoot*)(self));
        WritePeerTarget((PeerRoot*)(self), null);
        return value;
    }

    [SpecialName]
    internal unsafe static Standard.kv* CopyStreamElementAllocatorAlt(Standard.kv* self, Standard.kv* other)
    {
        return self;
    }

    /// <summary>
    /// Replaces the streamer target in place.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static ManagedStreamerRoot* WriteManagedStreamerTarget(ManagedStreamerRoot* self, Networking.clr.@internal.ClrManagedStreamerImpl value)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// Always true for these allocators.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool CharAllocatorsEqual(Standard.dt* first, Standard.dt* second)
    {
        return true;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback5* ForwardRequestCallback5Alt(Networking.clr.@internal.d.__l2.RequestCallback5* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback4* ForwardRequestCallback4Alt(Networking.clr.@internal.d.__l2.RequestCallback4* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback2* ForwardRequestCallback2Alt(Networking.clr.@internal.d.__l2.RequestCallback2* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.PathCallback2* ForwardPathCallback2Alt(Networking.clr.@internal.d.__l2.PathCallback2* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.PathCallback3* ForwardPathCallback3Alt(Networking.clr.@internal.d.__l2.PathCallback3* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded construction: nothing happens when _Ptr is null.
    /// </summary>
    internal unsafe static void ConstructStreamElementWithAlloc(Standard.kv* _Al, Standard.RawBlock64A* _Ptr, Standard.ak* first, Standard.ak* second)
    {
        if ((_Ptr != null))
        {
            ConstructStreamElement(_Ptr, first, second);
        }
    }

    internal unsafe static Standard.ak* ForwardPathSource(Standard.ak* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Stores _Src in the slot at _Dest and returns _Dest.
    /// </summary>
    internal unsafe static Standard.ak** StorePathPointer(Standard.ak** _Dest, Standard.ak* _Src)
    {
        *(long*)(_Dest) = (long)_Src;
        return _Dest;
    }

    internal unsafe static Networking.clr.@internal.ClrStreamerImpl** ForwardClrStreamerImplRef(Networking.clr.@internal.ClrStreamerImpl** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Destroys the element at _Ptr with flags 0.
    /// </summary>
    internal unsafe static void DestroyStreamElementWithAlloc(Standard.jy* self, Standard.RawBlock64A* _Ptr)
    {
        DestroyStreamElement(_Ptr, 0u);
    }

    internal unsafe static Standard.kx* CopyCallbackAllocator(Standard.kx* self)
    {
        return self;
    }

    /// <summary>
    /// Returns the pointer stored in the first 8 bytes.
    /// </summary>
    internal unsafe static Standard.ak* GetStreamNodePath(Standard.ix* self)
    {
        return (Standard.ak*)(*(long*)(self));
    }

    /// <summary>
    /// Same guarded construction as AssignStreamElement.
    /// </summary>
    internal unsafe static void AssignStreamElementAlt(Standard.kv* self, Standard.RawBlock64A* _Ptr, Standard.ak* first, Standard.ak* second)
    {
        if ((_Ptr != null))
        {
            ConstructStreamElement(_Ptr, first, second);
        }
    }

    internal unsafe static Standard._Any_tag* ConstructAnyTag(Standard._Any_tag* self, Standard.hn* other)
    {
        return self;
    }

    /// <summary>
    /// Destroys the element at _Ptr with flags 0, the allocator being unused.
    /// </summary>
    internal unsafe static void DestroyStreamElementWithAllocAlt(Standard.kv* _Al, Standard.RawBlock64A* _Ptr)
    {
        DestroyStreamElement(_Ptr, 0u);
    }

    internal unsafe static Standard.RawBlock64A* ForwardStreamElementSource(Standard.RawBlock64A* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Stores _Src in the slot at _Dest and returns _Dest.
    /// </summary>
    internal unsafe static Standard.RawBlock64A** StoreStreamElementPointer(Standard.RawBlock64A** _Dest, Standard.RawBlock64A* _Src)
    {
        *(long*)(_Dest) = (long)_Src;
        return _Dest;
    }

    /// <summary>
    /// This construct helper and the four after it leave their storage untouched.
    /// </summary>
    internal unsafe static void NoOpCallbackConstruct3(Standard.ky* self, Standard.ak* first, Standard.ak* second, Standard.ak* third)
    {
    }

    internal unsafe static void NoOpCallbackConstruct2(Standard.kz* self, Standard.ak* first, Standard.ak* second)
    {
    }

    internal unsafe static void NoOpContentCallbackConstruct(Standard.la* self, Standard.ak* path, Networking.clr.ClrHttpContent* content)
    {
    }

    internal unsafe static void NoOpContentCallbackConstruct4(Standard.lb* self, Standard.ak* path, int* first, int* second, Networking.clr.ClrHttpContent* content)
    {
    }

    internal unsafe static void NoOpContentCallbackConstruct5(Standard.lc* self, Standard.ak* path, int* first, int* second, int* third, Networking.clr.ClrHttpContent* content)
    {
    }

    /// <summary>
    /// Releases _Count elements of 16 bytes each; the callback storage methods below use the same
    /// element size.
    /// </summary>
    internal unsafe static void DeallocatePathCallback3Storage(Standard.ld* self, Standard.ky* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 16uL);
    }

    internal unsafe static void DeallocatePathCallback2Storage(Standard.le* self, Standard.kz* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 16uL);
    }

    internal unsafe static void DeallocateContentCallbackStorage(Standard.lf* self, Standard.la* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 16uL);
    }

    internal unsafe static void DeallocateContentCallback4Storage(Standard.lg* self, Standard.lb* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 16uL);
    }

    internal unsafe static void DeallocateContentCallback5Storage(Standard.lh* self, Standard.lc* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 16uL);
    }

    /// <summary>
    /// Offset-0 reinterpretation of the pair as the callback it holds; the next two methods do the
    /// same for this pair type.
    /// </summary>
    internal unsafe static Networking.clr.@internal.d.__l2.PathCallback3* GetPathCallback3(Standard.li* self)
    {
        return (Networking.clr.@internal.d.__l2.PathCallback3*)(self);
    }

    internal unsafe static Networking.clr.@internal.d.__l2.PathCallback3* GetPathCallback3Alt(Standard.li* self)
    {
        return (Networking.clr.@internal.d.__l2.PathCallback3*)(self);
    }

    internal unsafe static Standard.kx* GetPathCallback3Allocator(Standard.li* self)
    {
        return (Standard.kx*)(self);
    }

    internal unsafe static void DeallocatePathCallback3StorageAlt(Standard.lj* self, Standard.ky* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 16uL);
    }

    /// <summary>
    /// Offset-0 reinterpretation of the pair as a PathCallback2.
    /// </summary>
    internal unsafe static Networking.clr.@internal.d.__l2.PathCallback2* GetPathCallback2(Standard.lk* self)
    {
        return (Networking.clr.@internal.d.__l2.PathCallback2*)(self);
    }

    internal unsafe static Networking.clr.@internal.d.__l2.PathCallback2* GetPathCallback2Alt(Standard.lk* self)
    {
        return (Networking.clr.@internal.d.__l2.PathCallback2*)(self);
    }

    internal unsafe static Standard.kx* GetPathCallback2Allocator(Standard.lk* self)
    {
        return (Standard.kx*)(self);
    }

    internal unsafe static void DeallocatePathCallback2StorageAlt(Standard.ll* self, Standard.kz* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 16uL);
    }

    /// <summary>
    /// Offset-0 reinterpretation of the pair as a RequestCallback2.
    /// </summary>
    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback2* GetContentCallback(Standard.lm* self)
    {
        return (Networking.clr.@internal.d.__l2.RequestCallback2*)(self);
    }

    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback2* GetContentCallbackAlt(Standard.lm* self)
    {
        return (Networking.clr.@internal.d.__l2.RequestCallback2*)(self);
    }

    internal unsafe static Standard.kx* GetContentCallbackAllocator(Standard.lm* self)
    {
        return (Standard.kx*)(self);
    }

    internal unsafe static void DeallocateContentCallbackStorageAlt(Standard.ln* self, Standard.la* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 16uL);
    }

    /// <summary>
    /// Offset-0 reinterpretation of the pair as a RequestCallback4.
    /// </summary>
    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback4* GetContentCallback4(Standard.lo* self)
    {
        return (Networking.clr.@internal.d.__l2.RequestCallback4*)(self);
    }

    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback4* GetContentCallback4Alt(Standard.lo* self)
    {
        return (Networking.clr.@internal.d.__l2.RequestCallback4*)(self);
    }

    internal unsafe static Standard.kx* GetContentCallback4Allocator(Standard.lo* self)
    {
        return (Standard.kx*)(self);
    }

    internal unsafe static void DeallocateContentCallback4StorageAlt(Standard.lp* self, Standard.lb* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 16uL);
    }

    /// <summary>
    /// Offset-0 reinterpretation of the pair as a RequestCallback5.
    /// </summary>
    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback5* GetContentCallback5(Standard.lq* self)
    {
        return (Networking.clr.@internal.d.__l2.RequestCallback5*)(self);
    }

    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback5* GetContentCallback5Alt(Standard.lq* self)
    {
        return (Networking.clr.@internal.d.__l2.RequestCallback5*)(self);
    }

    internal unsafe static Standard.kx* GetContentCallback5Allocator(Standard.lq* self)
    {
        return (Standard.kx*)(self);
    }

    internal unsafe static void DeallocateContentCallback5StorageAlt(Standard.lr* self, Standard.lc* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 16uL);
    }

    internal unsafe static Standard.ak* ForwardPathArg(Standard.ak* _Arg)
    {
        return _Arg;
    }

    internal unsafe static int* ForwardInt(int* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.ClrHttpContent* ForwardClrHttpContentArg(Networking.clr.ClrHttpContent* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Always true; the callback is not inspected.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsContentCallback5Callable(Networking.clr.@internal.d.__l2.RequestCallback5* _Arg)
    {
        return true;
    }

    /// <summary>
    /// Returns self; _Right is not read.
    /// </summary>
    internal unsafe static Standard.lh* ConvertContentCallback5Allocator(Standard.lh* self, Standard.kx* _Right)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsContentCallback4Callable(Networking.clr.@internal.d.__l2.RequestCallback4* _Arg)
    {
        return true;
    }

    internal unsafe static Standard.lg* ConvertContentCallback4Allocator(Standard.lg* self, Standard.kx* _Right)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsContentCallbackCallable(Networking.clr.@internal.d.__l2.RequestCallback2* _Arg)
    {
        return true;
    }

    internal unsafe static Standard.lf* ConvertContentCallbackAllocator(Standard.lf* self, Standard.kx* _Right)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPathCallback2Callable(Networking.clr.@internal.d.__l2.PathCallback2* _Arg)
    {
        return true;
    }

    internal unsafe static Standard.le* ConvertPathCallback2Allocator(Standard.le* self, Standard.kx* _Right)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPathCallback3Callable(Networking.clr.@internal.d.__l2.PathCallback3* _Arg)
    {
        return true;
    }

    internal unsafe static Standard.ld* ConvertPathCallback3Allocator(Standard.ld* self, Standard.kx* _Right)
    {
        return self;
    }

    /// <summary>
    /// Reinterprets the allocator as Standard.ik* and copy-constructs value into _Ptr through
    /// ConstructPathCopy.
    /// </summary>
    internal unsafe static void ConstructPathCopyWithAlloc(Standard.hu* self, Standard.ak* _Ptr, Standard.ak* value)
    {
        ConstructPathCopy((Standard.ik*)(self), _Ptr, value);
    }

    /// <summary>
    /// Reinterprets the allocator and move-constructs value into _Ptr through ConstructPathMove.
    /// </summary>
    internal unsafe static void ConstructPathMoveWithAlloc(Standard.hu* self, Standard.ak* _Ptr, Standard.ak* value)
    {
        ConstructPathMove((Standard.ik*)(self), _Ptr, value);
    }

    /// <summary>
    /// Destroys the element at _Ptr with flags 0.
    /// </summary>
    internal unsafe static void DestroyStreamElementValue(Standard.kv* self, Standard.RawBlock64A* _Ptr)
    {
        DestroyStreamElement(_Ptr, 0u);
    }

    internal unsafe static Standard.ld* ConvertPathCallback3AllocatorAlt(Standard.ld* self, Standard.kx* _Right)
    {
        return self;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.PathCallback3* ForwardPathCallback3Value(Networking.clr.@internal.d.__l2.PathCallback3* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Does nothing with its arguments, so no count changes.
    /// </summary>
    internal unsafe static void AddStreamElementCount(Standard.jd tag, Networking.clr.@internal.d.__l2.PathCallback3* callback, Standard.ak* first, Standard.ak* second, Standard.ak* third)
    {
    }

    internal unsafe static Standard.kx* ForwardCallbackAllocator(Standard.kx* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.le* ConvertPathCallback2AllocatorAlt(Standard.le* self, Standard.kx* _Right)
    {
        return self;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.PathCallback2* ForwardPathCallback2Value(Networking.clr.@internal.d.__l2.PathCallback2* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// No-op: the callback is not called.
    /// </summary>
    internal unsafe static void InvokePathCallback2(Standard.jd tag, Networking.clr.@internal.d.__l2.PathCallback2* callback, Standard.ak* first, Standard.ak* second)
    {
    }

    internal unsafe static Standard.lf* ConvertContentCallbackAllocatorAlt(Standard.lf* self, Standard.kx* _Right)
    {
        return self;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback2* ForwardContentCallbackValue(Networking.clr.@internal.d.__l2.RequestCallback2* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// No-op: neither the path nor the content reaches the callback.
    /// </summary>
    internal unsafe static void InvokeContentCallback(Standard.jd tag, Networking.clr.@internal.d.__l2.RequestCallback2* callback, Standard.ak* path, Networking.clr.ClrHttpContent* content)
    {
    }

    internal unsafe static Standard.lg* ConvertContentCallback4AllocatorAlt(Standard.lg* self, Standard.kx* _Right)
    {
        return self;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback4* ForwardContentCallback4Value(Networking.clr.@internal.d.__l2.RequestCallback4* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// No-op: the callback receives nothing.
    /// </summary>
    internal unsafe static void InvokeContentCallback4(Standard.jd tag, Networking.clr.@internal.d.__l2.RequestCallback4* callback, Standard.ak* path, int* first, int* second, Networking.clr.ClrHttpContent* content)
    {
    }

    internal unsafe static Standard.lh* ConvertContentCallback5AllocatorAlt(Standard.lh* self, Standard.kx* _Right)
    {
        return self;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback5* ForwardContentCallback5Value(Networking.clr.@internal.d.__l2.RequestCallback5* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// No-op: the callback receives nothing.
    /// </summary>
    internal unsafe static void InvokeContentCallback5(Standard.jd tag, Networking.clr.@internal.d.__l2.RequestCallback5* callback, Standard.ak* path, int* first, int* second, int* third, Networking.clr.ClrHttpContent* content)
    {
    }

    internal unsafe static Standard.kx* GetPathCallback3AllocatorAlt(Standard.li* self)
    {
        return (Standard.kx*)(self);
    }

    internal unsafe static Standard.kx* GetPathCallback2AllocatorAlt(Standard.lk* self)
    {
        return (Standard.kx*)(self);
    }

    internal unsafe static Standard.kx* GetContentCallbackAllocatorAlt(Standard.lm* self)
    {
        return (Standard.kx*)(self);
    }

    internal unsafe static Standard.kx* GetContentCallback4AllocatorAlt(Standard.lo* self)
    {
        return (Standard.kx*)(self);
    }

    internal unsafe static Standard.kx* GetContentCallback5AllocatorAlt(Standard.lq* self)
    {
        return (Standard.kx*)(self);
    }

    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback5* ForwardContentCallback5Arg(Networking.clr.@internal.d.__l2.RequestCallback5* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// No-op: the callback is not called.
    /// </summary>
    internal unsafe static void CallContentCallback5(Networking.clr.@internal.d.__l2.RequestCallback5* _Obj, Standard.ak* path, int* first, int* second, int* third, Networking.clr.ClrHttpContent* content)
    {
    }

    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback4* ForwardContentCallback4Arg(Networking.clr.@internal.d.__l2.RequestCallback4* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// No-op: the callback is not called.
    /// </summary>
    internal unsafe static void CallContentCallback4(Networking.clr.@internal.d.__l2.RequestCallback4* _Obj, Standard.ak* path, int* first, int* second, Networking.clr.ClrHttpContent* content)
    {
    }

    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback2* ForwardContentCallbackArg(Networking.clr.@internal.d.__l2.RequestCallback2* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// No-op: the callback is not called.
    /// </summary>
    internal unsafe static void CallContentCallback(Networking.clr.@internal.d.__l2.RequestCallback2* _Obj, Standard.ak* path, Networking.clr.ClrHttpContent* content)
    {
    }

    internal unsafe static Networking.clr.@internal.d.__l2.PathCallback2* ForwardPathCallback2Arg(Networking.clr.@internal.d.__l2.PathCallback2* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// No-op: the callback is not called.
    /// </summary>
    internal unsafe static void CallPathCallback2(Networking.clr.@internal.d.__l2.PathCallback2* _Obj, Standard.ak* first, Standard.ak* second)
    {
    }

    internal unsafe static Networking.clr.@internal.d.__l2.PathCallback3* ForwardPathCallback3Arg(Networking.clr.@internal.d.__l2.PathCallback3* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// No-op: the callback is not called.
    /// </summary>
    internal unsafe static void CallPathCallback3(Networking.clr.@internal.d.__l2.PathCallback3* _Obj, Standard.ak* first, Standard.ak* second, Standard.ak* third)
    {
    }

    internal unsafe static Standard.RawBlock64A* ForwardStreamElementArg(Standard.RawBlock64A* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Always true whatever the tag.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsContentCallback5Callable(Networking.clr.@internal.d.__l2.RequestCallback5* callback, Standard.an tag)
    {
        return true;
    }

    internal unsafe static Standard.kx* ForwardCallbackAllocatorAlt(Standard.kx* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns self; other is not read.
    /// </summary>
    internal unsafe static Standard.lr* ConstructContentCallback5Allocator(Standard.lr* self, Standard.kx* other)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsContentCallback4Callable(Networking.clr.@internal.d.__l2.RequestCallback4* callback, Standard.an tag)
    {
        return true;
    }

    internal unsafe static Standard.lp* ConstructContentCallback4Allocator(Standard.lp* self, Standard.kx* other)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsContentCallbackCallable(Networking.clr.@internal.d.__l2.RequestCallback2* callback, Standard.an tag)
    {
        return true;
    }

    internal unsafe static Standard.ln* ConstructContentCallbackAllocator(Standard.ln* self, Standard.kx* other)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPathCallback2Callable(Networking.clr.@internal.d.__l2.PathCallback2* callback, Standard.an tag)
    {
        return true;
    }

    internal unsafe static Standard.ll* ConstructPathCallback2Allocator(Standard.ll* self, Standard.kx* other)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPathCallback3Callable(Networking.clr.@internal.d.__l2.PathCallback3* callback, Standard.an tag)
    {
        return true;
    }

    internal unsafe static Standard.lj* ConstructPathCallback3Allocator(Standard.lj* self, Standard.kx* other)
    {
        return self;
    }

    internal unsafe static Standard.ak* ForwardPathArgAlt(Standard.ak* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copy-constructs value into _Ptr through ConstructPathCopy.
    /// </summary>
    internal unsafe static void ConstructPathCopyValue(Standard.ik* _Al, Standard.ak* _Ptr, Standard.ak* value)
    {
        ConstructPathCopy(_Al, _Ptr, value);
    }

    /// <summary>
    /// Move-constructs value into _Ptr through ConstructPathMove.
    /// </summary>
    internal unsafe static void ConstructPathMoveValue(Standard.ik* _Al, Standard.ak* _Ptr, Standard.ak* value)
    {
        ConstructPathMove(_Al, _Ptr, value);
    }

    /// <summary>
    /// Move-constructs an element at _Ptr from value only when _Ptr is non-null.
    /// </summary>
    internal unsafe static void MoveConstructStreamElementWithAlloc(Standard.jy* self, Standard.RawBlock64A* _Ptr, Standard.RawBlock64A* value)
    {
        if ((_Ptr != null))
        {
            MoveConstructStreamElement(_Ptr, value);
        }
    }

    internal unsafe static Standard.kx* ForwardCallbackAllocatorValue(Standard.kx* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.kx* ForwardCallbackAllocatorArg(Standard.kx* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// This target-invoker and the four after it do nothing.
    /// </summary>
    internal unsafe static void InvokeContentCallback5Target(Networking.clr.@internal.d.__l2.RequestCallback5* _Obj, Standard.ak* path, int* first, int* second, int* third, Networking.clr.ClrHttpContent* content)
    {
    }

    internal unsafe static void InvokeContentCallback4Target(Networking.clr.@internal.d.__l2.RequestCallback4* _Obj, Standard.ak* path, int* first, int* second, Networking.clr.ClrHttpContent* content)
    {
    }

    internal unsafe static void InvokeContentCallbackTarget(Networking.clr.@internal.d.__l2.RequestCallback2* _Obj, Standard.ak* path, Networking.clr.ClrHttpContent* content)
    {
    }

    internal unsafe static void InvokePathCallback2Target(Networking.clr.@internal.d.__l2.PathCallback2* _Obj, Standard.ak* first, Standard.ak* second)
    {
    }

    internal unsafe static void InvokePathCallback3Target(Networking.clr.@internal.d.__l2.PathCallback3* _Obj, Standard.ak* first, Standard.ak* second, Standard.ak* third)
    {
    }

    internal unsafe static Standard.RawBlock64A* ForwardStreamElementArgAlt(Standard.RawBlock64A* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded move-construction, like MoveConstructStreamElementWithAlloc.
    /// </summary>
    internal unsafe static void MoveConstructStreamElementWithAllocAlt(Standard.kv* _Al, Standard.RawBlock64A* _Ptr, Standard.RawBlock64A* value)
    {
        if ((_Ptr != null))
        {
            MoveConstructStreamElement(_Ptr, value);
        }
    }

    internal unsafe static Networking.clr.@internal.d.__l2.PathCallback3* ForwardPathCallback3Ref(Networking.clr.@internal.d.__l2.PathCallback3* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.PathCallback2* ForwardPathCallback2Ref(Networking.clr.@internal.d.__l2.PathCallback2* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback2* ForwardContentCallbackRef(Networking.clr.@internal.d.__l2.RequestCallback2* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback4* ForwardContentCallback4Ref(Networking.clr.@internal.d.__l2.RequestCallback4* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.d.__l2.RequestCallback5* ForwardContentCallback5Ref(Networking.clr.@internal.d.__l2.RequestCallback5* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded move-construction; a null _Ptr means nothing happens.
    /// </summary>
    internal unsafe static void MoveConstructStreamElementValue(Standard.kv* self, Standard.RawBlock64A* _Ptr, Standard.RawBlock64A* value)
    {
        if ((_Ptr != null))
        {
            MoveConstructStreamElement(_Ptr, value);
        }
    }

    /// <summary>
    /// Returns self without storing the callback or the allocator, so the pair's bytes are left as
    /// they were; the similar pair constructors below behave the same.
    /// </summary>
    internal unsafe static Standard.li* ConstructPathCallback3Pair(Standard.li* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.d.__l2.PathCallback3* callback)
    {
        return self;
    }

    internal unsafe static Standard.lk* ConstructPathCallback2Pair(Standard.lk* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.d.__l2.PathCallback2* callback)
    {
        return self;
    }

    internal unsafe static Standard.lm* ConstructContentCallbackPair(Standard.lm* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.d.__l2.RequestCallback2* callback)
    {
        return self;
    }

    internal unsafe static Standard.lo* ConstructContentCallback4Pair(Standard.lo* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.d.__l2.RequestCallback4* callback)
    {
        return self;
    }

    internal unsafe static Standard.lq* ConstructContentCallback5Pair(Standard.lq* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.d.__l2.RequestCallback5* callback)
    {
        return self;
    }

    /// <summary>
    /// Returns self; other is not read.
    /// </summary>
    [SpecialName]
    internal unsafe static Standard.kx* CopyCallbackAllocator(Standard.kx* self, Standard.kx* other)
    {
        return self;
    }

    internal unsafe static Standard.lq* ConstructContentCallback5PairAlt(Standard.lq* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.d.__l2.RequestCallback5* callback)
    {
        return self;
    }

    internal unsafe static Standard.lo* ConstructContentCallback4PairAlt(Standard.lo* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.d.__l2.RequestCallback4* callback)
    {
        return self;
    }

    internal unsafe static Standard.lm* ConstructContentCallbackPairAlt(Standard.lm* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.d.__l2.RequestCallback2* callback)
    {
        return self;
    }

    internal unsafe static Standard.lk* ConstructPathCallback2PairAlt(Standard.lk* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.d.__l2.PathCallback2* callback)
    {
        return self;
    }

    internal unsafe static Standard.li* ConstructPathCallback3PairAlt(Standard.li* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.d.__l2.PathCallback3* callback)
    {
        return self;
    }

    internal unsafe static Standard.li* ConstructPathCallback3PairValue(Standard.li* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.d.__l2.PathCallback3* callback)
    {
        return self;
    }

    internal unsafe static Standard.lk* ConstructPathCallback2PairValue(Standard.lk* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.d.__l2.PathCallback2* callback)
    {
        return self;
    }

    internal unsafe static Standard.lm* ConstructContentCallbackPairValue(Standard.lm* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.d.__l2.RequestCallback2* callback)
    {
        return self;
    }

    internal unsafe static Standard.lo* ConstructContentCallback4PairValue(Standard.lo* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.d.__l2.RequestCallback4* callback)
    {
        return self;
    }

    internal unsafe static Standard.lq* ConstructContentCallback5PairValue(Standard.lq* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.d.__l2.RequestCallback5* callback)
    {
        return self;
    }

    /// <summary>
    /// Move-constructs the streamer-client pimpl source-first: other's state goes into self.
    /// </summary>
    [SpecialName]
    internal unsafe static Networking.clr.ClrBlock24D* ConstructClrBlock24D(Networking.clr.ClrBlock24D* self, Networking.clr.ClrBlock24D* other)
    {
        MoveClrStreamerClientPimpl((Networking.clr.@internal.ClrStreamerClientPimpl*)(other), (Networking.clr.@internal.ClrStreamerClientPimpl*)(self));
        return self;
    }

    /// <summary>
    /// Move-assigns the streamer-client pimpl and returns self.
    /// </summary>
    internal unsafe static Networking.clr.ClrBlock24D* MoveAssignClrBlock24D(Networking.clr.ClrBlock24D* self, Networking.clr.ClrBlock24D* other)
    {
        MoveAssignClrStreamerClientPimpl((Networking.clr.@internal.ClrStreamerClientPimpl*)(self), (Networking.clr.@internal.ClrStreamerClientPimpl*)(other));
        return self;
    }

    /// <summary>
    /// Copy-assigns the streamer-client pimpl and returns self.
    /// </summary>
    internal unsafe static Networking.clr.ClrBlock24D* CopyAssignClrBlock24D(Networking.clr.ClrBlock24D* self, Networking.clr.ClrBlock24D* other)
    {
        CopyClrStreamerClientPimpl((Networking.clr.@internal.ClrStreamerClientPimpl*)(self), (Networking.clr.@internal.ClrStreamerClientPimpl*)(other));
        return self;
    }

    /// <summary>
    /// This client callback and the two after it do nothing with their arguments.
    /// </summary>
    internal unsafe static void NoOpClientPathCallback(Networking.clr.@internal.c.__l2.ClientPathCallback* self, Standard.ak* first, Standard.ak* second)
    {
    }

    internal unsafe static void NoOpClientDataCallback(Networking.clr.@internal.c.__l2.ClientDataCallback* self, Standard.RawBlock24A* data, int first, int second, void* context, int third)
    {
    }

    internal unsafe static void NoOpClientStringCallback(Networking.clr.@internal.c.__l2.ClientStringCallback* self, Standard.ak* value)
    {
    }

    /// <summary>
    /// Returns the ClrManagedStreamerClientImpl target of the handle at offset 0.
    /// </summary>
    internal unsafe static Networking.clr.@internal.ClrManagedStreamerClientImpl GetManagedStreamerClient(msclr.ManagedStreamerClientHandle* self)
    {
        return GetManagedStreamerClientTarget((ManagedStreamerClientRoot*)(self));
    }

    /// <summary>
    /// Allocates a normal handle for the client impl and writes it at offset 0.
    /// </summary>
    internal unsafe static msclr.ManagedStreamerClientHandle* ConstructManagedStreamerClientHandle(msclr.ManagedStreamerClientHandle* self, Networking.clr.@internal.ClrManagedStreamerClientImpl _ptr)
    {
        var handle = GCHandle.Alloc((object)(_ptr));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Returns the StreamClient target without changing the handle.
    /// </summary>
    internal unsafe static StreamClient GetStreamClient(msclr.StreamClientHandle* self)
    {
        return GetStreamClientTarget((StreamClientRoot*)(self));
    }

    /// <summary>
    /// Stores _right through ResetStreamClient and returns self.
    /// </summary>
    internal unsafe static msclr.StreamClientHandle* AssignStreamClient(msclr.StreamClientHandle* self, StreamClient _right)
    {
        ResetStreamClient(self, _right);
        return self;
    }

    /// <summary>
    /// Allocates a normal handle for the StreamClient and writes it at offset 0.
    /// </summary>
    internal unsafe static msclr.StreamClientHandle* ConstructStreamClientHandle(msclr.StreamClientHandle* self, StreamClient _ptr)
    {
        var handle = GCHandle.Alloc((object)(_ptr));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Returns the PeerClient target without changing the handle.
    /// </summary>
    internal unsafe static PeerClient GetPeerClient(msclr.PeerClientHandle* self)
    {
        return GetPeerClientTarget((PeerClientRoot*)(self));
    }

    internal unsafe static PeerClient GetPeerClientAlt(msclr.PeerClientHandle* self)
    {
        return GetPeerClientTarget((PeerClientRoot*)(self));
    }

    /// <summary>
    /// Stores _right through ResetPeerClient and returns self.
    /// </summary>
    internal unsafe static msclr.PeerClientHandle* AssignPeerClient(msclr.PeerClientHandle* self, PeerClient _right)
    {
        ResetPeerClient(self, _right);
        return self;
    }

    /// <summary>
    /// Allocates a normal handle for the PeerClient and writes it at offset 0.
    /// </summary>
    internal unsafe static msclr.PeerClientHandle* ConstructPeerClientHandle(msclr.PeerClientHandle* self, PeerClient _ptr)
    {
        var handle = GCHandle.Alloc((object)(_ptr));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Returns the Peer target of the handle at offset 0.
    /// </summary>
    internal unsafe static Peer GetPeerFromHandle(msclr.PeerHandle* self)
    {
        return GetPeerTarget((PeerRoot*)(self));
    }

    /// <summary>
    /// Reinterprets the object as its storage type and delegates to TidyStreamClientVector.
    /// </summary>
    internal unsafe static void DisposeStreamClientVector(Standard.nb* self)
    {
        TidyStreamClientVector((Standard.ng*)(self));
    }

    /// <summary>
    /// Reinterprets the object as its storage type and delegates to TidyPeerClientVector.
    /// </summary>
    internal unsafe static void DisposePeerClientVector(Standard.na* self)
    {
        TidyPeerClientVector((Standard.nh*)(self));
    }

    /// <summary>
    /// Move-constructs from i_pimpl into self, with i_pimpl as the source.
    /// </summary>
    [SpecialName]
    internal unsafe static Networking.clr.@internal.ClrStreamerClientPimpl* ConstructClrStreamerClientPimpl(Networking.clr.@internal.ClrStreamerClientPimpl* self, Networking.clr.@internal.ClrStreamerClientPimpl* i_pimpl)
    {
        MoveClrStreamerClientPimpl(i_pimpl, self);
        return self;
    }

    internal unsafe static void DestroyStreamClientVectorStorage(Standard.ng* self)
    {
        TidyStreamClientVector(self);
    }

    internal unsafe static void DestroyPeerClientVectorStorage(Standard.nh* self)
    {
        TidyPeerClientVector(self);
    }

    /// <summary>
    /// Handle read at offset 0, cast to ClrManagedStreamerClientImpl; a zeroed slot throws on
    /// conversion.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Networking.clr.@internal.ClrManagedStreamerClientImpl GetManagedStreamerClientTarget(ManagedStreamerClientRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        return (Networking.clr.@internal.ClrManagedStreamerClientImpl)(handle.Target);
    }

    /// <summary>
    /// Frees the client impl handle and zeroes its slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeManagedStreamerClientTarget(ManagedStreamerClientRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Free();
        *(long*)(self) = 0L;
    }

    /// <summary>
    /// Writes a new handle for value at offset 0 without freeing a previous one.
    /// </summary>
    internal unsafe static ManagedStreamerClientRoot* AllocateManagedStreamerClientTarget(ManagedStreamerClientRoot* self, Networking.clr.@internal.ClrManagedStreamerClientImpl value)
    {
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// True when the handle holds a non-null client impl.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasManagedStreamerClient(msclr.ManagedStreamerClientHandle* self)
    {
        var hasValue = (GetManagedStreamerClientTarget((ManagedStreamerClientRoot*)(self)) == null) ? 0 : 1;
        return (byte)(hasValue) != 0;
    }

    /// <summary>
    /// Handle read at offset 0, cast to StreamClient.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static StreamClient GetStreamClientTarget(StreamClientRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        return (StreamClient)(handle.Target);
    }

    /// <summary>
    /// Frees the StreamClient handle and zeroes its slot; the client is not disposed here.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeStreamClientTarget(StreamClientRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Free();
        *(long*)(self) = 0L;
    }

    /// <summary>
    /// Writes a new handle for value at offset 0 without freeing a previous one.
    /// </summary>
    internal unsafe static StreamClientRoot* AllocateStreamClientTarget(StreamClientRoot* self, StreamClient value)
    {
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// True when the handle holds a non-null StreamClient.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasStreamClient(msclr.StreamClientHandle* self)
    {
        var hasValue = ((object)GetStreamClientTarget((StreamClientRoot*)(self)) == null) ? 0 : 1;
        return (byte)(hasValue) != 0;
    }

    internal unsafe static msclr.StreamClientHandle* AssignStreamClientAlt(msclr.StreamClientHandle* self, StreamClient _right)
    {
        ResetStreamClient(self, _right);
        return self;
    }

    /// <summary>
    /// Handle read at offset 0, cast to PeerClient.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static PeerClient GetPeerClientTarget(PeerClientRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        return (PeerClient)(handle.Target);
    }

    /// <summary>
    /// Frees the PeerClient handle and zeroes its slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreePeerClientTarget(PeerClientRoot* self)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Free();
        *(long*)(self) = 0L;
    }

    /// <summary>
    /// Writes a new handle for value at offset 0 without freeing a previous one.
    /// </summary>
    internal unsafe static PeerClientRoot* AllocatePeerClientTarget(PeerClientRoot* self, PeerClient value)
    {
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// True when the handle holds a non-null PeerClient.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasPeerClient(msclr.PeerClientHandle* self)
    {
        var hasValue = ((object)GetPeerClientTarget((PeerClientRoot*)(self)) == null) ? 0 : 1;
        return (byte)(hasValue) != 0;
    }

    internal unsafe static msclr.PeerClientHandle* AssignPeerClientAlt(msclr.PeerClientHandle* self, PeerClient _right)
    {
        ResetPeerClient(self, _right);
        return self;
    }

    /// <summary>
    /// Moves _Right's storage into self through MoveStreamClientVectorStorage.
    /// </summary>
    internal unsafe static void MoveStreamClientVector(Standard.nb* self, Standard.nb* _Right)
    {
        MoveStreamClientVectorStorage((Standard.ng*)(self), (Standard.ng*)(_Right));
    }

    /// <summary>
    /// Moves _Right's storage into self through MovePeerClientVectorStorage.
    /// </summary>
    internal unsafe static void MovePeerClientVector(Standard.na* self, Standard.na* _Right)
    {
        MovePeerClientVectorStorage((Standard.nh*)(self), (Standard.nh*)(_Right));
    }

    /// <summary>
    /// Same reference means no action; otherwise the old StreamClient is disposed when it
    /// implements IDisposable, then _new_ptr is written into the existing handle.
    /// </summary>
    internal unsafe static void ResetStreamClient(msclr.StreamClientHandle* self, StreamClient _new_ptr)
    {
        if (((object)GetStreamClientTarget((StreamClientRoot*)(self)) != (object)_new_ptr))
        {
            var hasValue = ((object)GetStreamClientTarget((StreamClientRoot*)(self)) == null) ? 0 : 1;
            if (((byte)(hasValue) != default(byte)))
            {
                var disposable = (object)GetStreamClientTarget((StreamClientRoot*)(self)) as IDisposable;
                if ((disposable != null))
                {
                    disposable.Dispose();
                }
            }
            WriteStreamClientTarget((StreamClientRoot*)(self), _new_ptr);
        }
    }

    /// <summary>
    /// Same dispose-then-store pattern for PeerClient, skipped when the reference does not change.
    /// </summary>
    internal unsafe static void ResetPeerClient(msclr.PeerClientHandle* self, PeerClient _new_ptr)
    {
        if (((object)GetPeerClientTarget((PeerClientRoot*)(self)) != (object)_new_ptr))
        {
            var hasValue = ((object)GetPeerClientTarget((PeerClientRoot*)(self)) == null) ? 0 : 1;
            if (((byte)(hasValue) != default(byte)))
            {
                var disposable = (object)GetPeerClientTarget((PeerClientRoot*)(self)) as IDisposable;
                if ((disposable != null))
                {
                    disposable.Dispose();
                }
            }
            WritePeerClientTarget((PeerClientRoot*)(self), _new_ptr);
        }
    }

    /// <summary>
    /// Returns the storage's own address with no offset.
    /// </summary>
    internal unsafe static void* GetStreamClientVectorAddress(Standard.ng* self)
    {
        return (void*)(self);
    }

    internal unsafe static void* GetPeerClientVectorAddress(Standard.nh* self)
    {
        return (void*)(self);
    }

    /// <summary>
    /// Replaces the StreamClient target in place without disposing the old one.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static StreamClientRoot* WriteStreamClientTarget(StreamClientRoot* self, StreamClient value)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// Replaces the PeerClient target in place without disposing the old one.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static PeerClientRoot* WritePeerClientTarget(PeerClientRoot* self, PeerClient value)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Target = value;
        return self;
    }

    internal unsafe static void* GetStreamClientVectorAddressAlt(Standard.ng* self)
    {
        return (void*)(self);
    }

    internal unsafe static void* GetPeerClientVectorAddressAlt(Standard.nh* self)
    {
        return (void*)(self);
    }

    internal unsafe static Networking.clr.@internal.ClrStreamerClientPimpl* ForwardClrStreamerClientPimpl(Networking.clr.@internal.ClrStreamerClientPimpl* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.ng* ForwardStreamClientVectorStorage(Standard.ng* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Standard.nh* ForwardPeerClientVectorStorage(Standard.nh* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.c.__l2.ClientPathCallback* ForwardClientPathCallback(Networking.clr.@internal.c.__l2.ClientPathCallback* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.c.__l2.ClientDataCallback* ForwardClientDataCallback(Networking.clr.@internal.c.__l2.ClientDataCallback* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.c.__l2.ClientStringCallback* ForwardClientStringCallback(Networking.clr.@internal.c.__l2.ClientStringCallback* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// A null pointer is skipped; otherwise the client impl is destroyed and then its 224 bytes are
    /// freed, the size CreateClrStreamerClientImpl requests.
    /// </summary>
    internal unsafe static void DeleteClrStreamerClientImpl(Networking.clr.@internal.ClrStreamerClientImpl* i_pImpl)
    {
        if ((i_pImpl != null))
        {
            DestroyClrStreamerClientImpl(i_pImpl);
            delete((void*)(i_pImpl), 224uL);
        }
    }

    /// <summary>
    /// Allocates 224 bytes and constructs from i_pImpl; if construction throws, the finally block
    /// frees the block, and a null allocation returns null.
    /// </summary>
    internal unsafe static Networking.clr.@internal.ClrStreamerClientImpl* CreateClrStreamerClientImpl(Networking.clr.@internal.ClrStreamerClientImpl* i_pImpl)
    {
        var memory = (Networking.clr.@internal.ClrStreamerClientImpl*)(@new(224uL));
        var constructed = false;
        Networking.clr.@internal.ClrStreamerClientImpl* result;
        try
        {
            if ((memory != null))
            {
                result = ConstructClrStreamerClientImpl(memory, i_pImpl);
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if ((!constructed))
            {
                delete((void*)(memory), 224uL);
            }
        }
        return result;
    }

    /// <summary>
    /// Always destroys the client impl; bit 0 of flags also frees its 224 bytes.
    /// </summary>
    internal unsafe static void* DeleteClrStreamerClientImplWithFlag(Networking.clr.@internal.ClrStreamerClientImpl* self, uint flags)
    {
        DestroyClrStreamerClientImpl(self);
        if (((flags & 1u) != 0u))
        {
            delete((void*)(self), 224uL);
        }
        return self;
    }

    /// <summary>
    /// Moves the client impl from _right into a new handle for self; _right stays allocated with a
    /// null target.
    /// </summary>
    [SpecialName]
    internal unsafe static msclr.ManagedStreamerClientHandle* ConstructManagedStreamerClientHandle(msclr.ManagedStreamerClientHandle* self, msclr.ManagedStreamerClientHandle* _right)
    {
        var value = GetManagedStreamerClientTarget((ManagedStreamerClientRoot*)(_right));
        WriteManagedStreamerClientTarget((ManagedStreamerClientRoot*)(_right), null);
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Moves the StreamClient into a new handle for self without disposing it.
    /// </summary>
    [SpecialName]
    internal unsafe static msclr.StreamClientHandle* ConstructStreamClientHandle(msclr.StreamClientHandle* self, msclr.StreamClientHandle* _right)
    {
        var value = GetStreamClientTarget((StreamClientRoot*)(_right));
        WriteStreamClientTarget((StreamClientRoot*)(_right), null);
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Moves the PeerClient into a new handle for self; _right keeps a null target.
    /// </summary>
    [SpecialName]
    internal unsafe static msclr.PeerClientHandle* ConstructPeerClientHandle(msclr.PeerClientHandle* self, msclr.PeerClientHandle* _right)
    {
        var value = GetPeerClientTarget((PeerClientRoot*)(_right));
        WritePeerClientTarget((PeerClientRoot*)(_right), null);
        var handle = GCHandle.Alloc((object)(value));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Takes the client impl out, leaving a null target behind.
    /// </summary>
    internal unsafe static Networking.clr.@internal.ClrManagedStreamerClientImpl ReleaseManagedStreamerClient(msclr.ManagedStreamerClientHandle* self)
    {
        var value = GetManagedStreamerClientTarget((ManagedStreamerClientRoot*)(self));
        WriteManagedStreamerClientTarget((ManagedStreamerClientRoot*)(self), null);
        return value;
    }

    /// <summary>
    /// Takes the StreamClient out without disposing it, so the caller owns it.
    /// </summary>
    internal unsafe static StreamClient ReleaseStreamClient(msclr.StreamClientHandle* self)
    {
        var value = GetStreamClientTarget((StreamClientRoot*)(self));
        WriteStreamClientTarget((StreamClientRoot*)(self), null);
        return value;
    }

    /// <summary>
    /// Takes the PeerClient out without disposing it.
    /// </summary>
    internal unsafe static PeerClient ReleasePeerClient(msclr.PeerClientHandle* self)
    {
        var value = GetPeerClientTarget((PeerClientRoot*)(self));
        WritePeerClientTarget((PeerClientRoot*)(self), null);
        return value;
    }

    /// <summary>
    /// Replaces the client impl target in place.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static ManagedStreamerClientRoot* WriteManagedStreamerClientTarget(ManagedStreamerClientRoot* self, Networking.clr.@internal.ClrManagedStreamerClientImpl value)
    {
        IntPtr handlePointer = new IntPtr(*(long*)(self));
        var handle = (GCHandle)(handlePointer);
        handle.Target = value;
        return self;
    }

    internal unsafe static Networking.clr.@internal.c.__l2.ClientPathCallback* ForwardClientPathCallbackAlt(Networking.clr.@internal.c.__l2.ClientPathCallback* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.c.__l2.ClientDataCallback* ForwardClientDataCallbackAlt(Networking.clr.@internal.c.__l2.ClientDataCallback* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.c.__l2.ClientStringCallback* ForwardClientStringCallbackAlt(Networking.clr.@internal.c.__l2.ClientStringCallback* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.ClrStreamerClientImpl** ForwardClrStreamerClientImplRef(Networking.clr.@internal.ClrStreamerClientImpl** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// This construct helper and the two after it leave their storage untouched.
    /// </summary>
    internal unsafe static void NoOpClientStringCallbackConstruct(Standard.np* self, Standard.ak* value)
    {
    }

    internal unsafe static void NoOpClientDataCallbackConstruct(Standard.nq* self, Standard.RawBlock24A* data, int* first, int* second, void** context, int* third)
    {
    }

    internal unsafe static void NoOpClientPathCallbackConstruct(Standard.nr* self, Standard.ak* first, Standard.ak* second)
    {
    }

    /// <summary>
    /// Releases _Count 16-byte elements; the next two methods and their Alt forms use the same
    /// size.
    /// </summary>
    internal unsafe static void DeallocateClientStringCallbackStorage(Standard.ns* self, Standard.np* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 16uL);
    }

    internal unsafe static void DeallocateClientDataCallbackStorage(Standard.nt* self, Standard.nq* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 16uL);
    }

    internal unsafe static void DeallocateClientPathCallbackStorage(Standard.nu* self, Standard.nr* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 16uL);
    }

    /// <summary>
    /// Offset-0 reinterpretation of the pair as a ClientStringCallback.
    /// </summary>
    internal unsafe static Networking.clr.@internal.c.__l2.ClientStringCallback* GetClientStringCallback(Standard.nv* self)
    {
        return (Networking.clr.@internal.c.__l2.ClientStringCallback*)(self);
    }

    internal unsafe static Networking.clr.@internal.c.__l2.ClientStringCallback* GetClientStringCallbackAlt(Standard.nv* self)
    {
        return (Networking.clr.@internal.c.__l2.ClientStringCallback*)(self);
    }

    internal unsafe static Standard.kx* GetClientStringCallbackAllocator(Standard.nv* self)
    {
        return (Standard.kx*)(self);
    }

    internal unsafe static void DeallocateClientStringCallbackStorageAlt(Standard.nw* self, Standard.np* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 16uL);
    }

    /// <summary>
    /// Offset-0 reinterpretation of the pair as a ClientDataCallback.
    /// </summary>
    internal unsafe static Networking.clr.@internal.c.__l2.ClientDataCallback* GetClientDataCallback(Standard.nx* self)
    {
        return (Networking.clr.@internal.c.__l2.ClientDataCallback*)(self);
    }

    internal unsafe static Networking.clr.@internal.c.__l2.ClientDataCallback* GetClientDataCallbackAlt(Standard.nx* self)
    {
        return (Networking.clr.@internal.c.__l2.ClientDataCallback*)(self);
    }

    internal unsafe static Standard.kx* GetClientDataCallbackAllocator(Standard.nx* self)
    {
        return (Standard.kx*)(self);
    }

    internal unsafe static void DeallocateClientDataCallbackStorageAlt(Standard.ny* self, Standard.nq* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 16uL);
    }

    /// <summary>
    /// Offset-0 reinterpretation of the pair as a ClientPathCallback.
    /// </summary>
    internal unsafe static Networking.clr.@internal.c.__l2.ClientPathCallback* GetClientPathCallback(Standard.nz* self)
    {
        return (Networking.clr.@internal.c.__l2.ClientPathCallback*)(self);
    }

    internal unsafe static Networking.clr.@internal.c.__l2.ClientPathCallback* GetClientPathCallbackAlt(Standard.nz* self)
    {
        return (Networking.clr.@internal.c.__l2.ClientPathCallback*)(self);
    }

    internal unsafe static Standard.kx* GetClientPathCallbackAllocator(Standard.nz* self)
    {
        return (Standard.kx*)(self);
    }

    internal unsafe static void DeallocateClientPathCallbackStorageAlt(Standard.oa* self, Standard.nr* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 16uL);
    }

    internal unsafe static Standard.RawBlock24A* ForwardRawBlock24A(Standard.RawBlock24A* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void** ForwardVoidPointerRef(void** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Always true; the callback is not inspected.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsClientPathCallbackCallable(Networking.clr.@internal.c.__l2.ClientPathCallback* _Arg)
    {
        return true;
    }

    internal unsafe static Standard.nu* ConvertClientPathCallbackAllocator(Standard.nu* self, Standard.kx* _Right)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsClientDataCallbackCallable(Networking.clr.@internal.c.__l2.ClientDataCallback* _Arg)
    {
        return true;
    }

    internal unsafe static Standard.nt* ConvertClientDataCallbackAllocator(Standard.nt* self, Standard.kx* _Right)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsClientStringCallbackCallable(Networking.clr.@internal.c.__l2.ClientStringCallback* _Arg)
    {
        return true;
    }

    internal unsafe static Standard.ns* ConvertClientStringCallbackAllocator(Standard.ns* self, Standard.kx* _Right)
    {
        return self;
    }

    internal unsafe static Standard.ns* ConvertClientStringCallbackAllocatorAlt(Standard.ns* self, Standard.kx* _Right)
    {
        return self;
    }

    internal unsafe static Networking.clr.@internal.c.__l2.ClientStringCallback* ForwardClientStringCallbackValue(Networking.clr.@internal.c.__l2.ClientStringCallback* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// No-op: the string callback is not called.
    /// </summary>
    internal unsafe static void InvokeClientStringCallback(Standard.jd tag, Networking.clr.@internal.c.__l2.ClientStringCallback* callback, Standard.ak* value)
    {
    }

    internal unsafe static Standard.nt* ConvertClientDataCallbackAllocatorAlt(Standard.nt* self, Standard.kx* _Right)
    {
        return self;
    }

    internal unsafe static Networking.clr.@internal.c.__l2.ClientDataCallback* ForwardClientDataCallbackValue(Networking.clr.@internal.c.__l2.ClientDataCallback* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// No-op: the data callback is not called.
    /// </summary>
    internal unsafe static void InvokeClientDataCallback(Standard.jd tag, Networking.clr.@internal.c.__l2.ClientDataCallback* callback, Standard.RawBlock24A* data, int* first, int* second, void** context, int* third)
    {
    }

    internal unsafe static Standard.nu* ConvertClientPathCallbackAllocatorAlt(Standard.nu* self, Standard.kx* _Right)
    {
        return self;
    }

    internal unsafe static Networking.clr.@internal.c.__l2.ClientPathCallback* ForwardClientPathCallbackValue(Networking.clr.@internal.c.__l2.ClientPathCallback* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// No-op: the path callback is not called.
    /// </summary>
    internal unsafe static void InvokeClientPathCallback(Standard.jd tag, Networking.clr.@internal.c.__l2.ClientPathCallback* callback, Standard.ak* first, Standard.ak* second)
    {
    }

    internal unsafe static Standard.kx* GetClientStringCallbackAllocatorAlt(Standard.nv* self)
    {
        return (Standard.kx*)(self);
    }

    internal unsafe static Standard.kx* GetClientDataCallbackAllocatorAlt(Standard.nx* self)
    {
        return (Standard.kx*)(self);
    }

    internal unsafe static Standard.kx* GetClientPathCallbackAllocatorAlt(Standard.nz* self)
    {
        return (Standard.kx*)(self);
    }

    internal unsafe static Networking.clr.@internal.c.__l2.ClientPathCallback* ForwardClientPathCallbackArg(Networking.clr.@internal.c.__l2.ClientPathCallback* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// No-op: the callback is not called.
    /// </summary>
    internal unsafe static void CallClientPathCallback(Networking.clr.@internal.c.__l2.ClientPathCallback* _Obj, Standard.ak* first, Standard.ak* second)
    {
    }

    internal unsafe static Networking.clr.@internal.c.__l2.ClientDataCallback* ForwardClientDataCallbackArg(Networking.clr.@internal.c.__l2.ClientDataCallback* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// No-op: the callback is not called.
    /// </summary>
    internal unsafe static void CallClientDataCallback(Networking.clr.@internal.c.__l2.ClientDataCallback* _Obj, Standard.RawBlock24A* data, int* first, int* second, void** context, int* third)
    {
    }

    internal unsafe static Networking.clr.@internal.c.__l2.ClientStringCallback* ForwardClientStringCallbackArg(Networking.clr.@internal.c.__l2.ClientStringCallback* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// No-op: the callback is not called.
    /// </summary>
    internal unsafe static void CallClientStringCallback(Networking.clr.@internal.c.__l2.ClientStringCallback* _Obj, Standard.ak* value)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsClientPathCallbackCallable(Networking.clr.@internal.c.__l2.ClientPathCallback* callback, Standard.an tag)
    {
        return true;
    }

    internal unsafe static Standard.oa* ConstructClientPathCallbackAllocator(Standard.oa* self, Standard.kx* other)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsClientDataCallbackCallable(Networking.clr.@internal.c.__l2.ClientDataCallback* callback, Standard.an tag)
    {
        return true;
    }

    internal unsafe static Standard.ny* ConstructClientDataCallbackAllocator(Standard.ny* self, Standard.kx* other)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsClientStringCallbackCallable(Networking.clr.@internal.c.__l2.ClientStringCallback* callback, Standard.an tag)
    {
        return true;
    }

    internal unsafe static Standard.nw* ConstructClientStringCallbackAllocator(Standard.nw* self, Standard.kx* other)
    {
        return self;
    }

    /// <summary>
    /// This target-invoker and the two after it do nothing.
    /// </summary>
    internal unsafe static void InvokeClientPathCallbackTarget(Networking.clr.@internal.c.__l2.ClientPathCallback* _Obj, Standard.ak* first, Standard.ak* second)
    {
    }

    internal unsafe static void InvokeClientDataCallbackTarget(Networking.clr.@internal.c.__l2.ClientDataCallback* _Obj, Standard.RawBlock24A* data, int* first, int* second, void** context, int* third)
    {
    }

    internal unsafe static void InvokeClientStringCallbackTarget(Networking.clr.@internal.c.__l2.ClientStringCallback* _Obj, Standard.ak* value)
    {
    }

    internal unsafe static Networking.clr.@internal.c.__l2.ClientStringCallback* ForwardClientStringCallbackRef(Networking.clr.@internal.c.__l2.ClientStringCallback* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.c.__l2.ClientDataCallback* ForwardClientDataCallbackRef(Networking.clr.@internal.c.__l2.ClientDataCallback* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Networking.clr.@internal.c.__l2.ClientPathCallback* ForwardClientPathCallbackRef(Networking.clr.@internal.c.__l2.ClientPathCallback* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns self without storing the callback; the client pair constructors below behave the
    /// same.
    /// </summary>
    internal unsafe static Standard.nv* ConstructClientStringCallbackPair(Standard.nv* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.c.__l2.ClientStringCallback* callback)
    {
        return self;
    }

    internal unsafe static Standard.nx* ConstructClientDataCallbackPair(Standard.nx* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.c.__l2.ClientDataCallback* callback)
    {
        return self;
    }

    internal unsafe static Standard.nz* ConstructClientPathCallbackPair(Standard.nz* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.c.__l2.ClientPathCallback* callback)
    {
        return self;
    }

    internal unsafe static Standard.nz* ConstructClientPathCallbackPairAlt(Standard.nz* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.c.__l2.ClientPathCallback* callback)
    {
        return self;
    }

    internal unsafe static Standard.nx* ConstructClientDataCallbackPairAlt(Standard.nx* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.c.__l2.ClientDataCallback* callback)
    {
        return self;
    }

    internal unsafe static Standard.nv* ConstructClientStringCallbackPairAlt(Standard.nv* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.c.__l2.ClientStringCallback* callback)
    {
        return self;
    }

    internal unsafe static Standard.nv* ConstructClientStringCallbackPairValue(Standard.nv* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.c.__l2.ClientStringCallback* callback)
    {
        return self;
    }

    internal unsafe static Standard.nx* ConstructClientDataCallbackPairValue(Standard.nx* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.c.__l2.ClientDataCallback* callback)
    {
        return self;
    }

    internal unsafe static Standard.nz* ConstructClientPathCallbackPairValue(Standard.nz* self, Standard._One_then_variadic_args_t tag, Standard.kx* _Val1, Networking.clr.@internal.c.__l2.ClientPathCallback* callback)
    {
        return self;
    }

    /// <summary>
    /// Same read as GetDoublePointer: the 8-byte value at offset 0 as a double pointer.
    /// </summary>
    internal unsafe static double* GetDoublePointerAlt(Standard.RawBlock24A* self)
    {
        return (double*)(*(long*)(self));
    }

    /// <summary>
    /// Delegates cleanup to TidyRawBlock24A.
    /// </summary>
    internal unsafe static void DestroyRawBlock24A(Standard.RawBlock24A* self)
    {
        TidyRawBlock24A(self);
    }

    internal unsafe static double** GetDoublePointerRefAlt(Standard.jw* self)
    {
        return (double**)(self);
    }

    /// <summary>
    /// Releases _Count doubles of 8 bytes each at _Ptr.
    /// </summary>
    internal unsafe static void CopyDoubleBuffer(Standard.ov* self, double* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 8uL);
    }

    internal unsafe static Standard.kk* GetDoubleVectorScalarValue(Standard.jw* self)
    {
        return (Standard.kk*)(self);
    }

    internal unsafe static Standard.ov* GetDoubleAllocator(Standard.jw* self)
    {
        return (Standard.ov*)(self);
    }

    internal unsafe static void NoOpDoubleOrphan(Standard.jw* self)
    {
    }

    internal unsafe static void NoOpDoubleRangeDestroy(Standard.RawBlock24A* self, double* _First, double* _Last)
    {
    }

    internal unsafe static Standard.kk* GetDoubleVectorScalarFromVal(Standard.kt* self)
    {
        return (Standard.kk*)(self);
    }

    internal unsafe static Standard.ov* GetDoubleAllocatorFromVal(Standard.kt* self)
    {
        return (Standard.ov*)(self);
    }

    /// <summary>
    /// Requests _Count elements of 8 bytes, the size DeallocateDoubles and CopyDoubleBuffer
    /// release.
    /// </summary>
    internal unsafe static double* AllocateDoubles(Standard.ov* self, ulong _Count)
    {
        return (double*)(AllocateElements(_Count, 8uL, true));
    }

    /// <summary>
    /// Fixed cap, independent of self; the other double-count methods return the same value.
    /// </summary>
    internal unsafe static ulong MaxDoubleCount(Standard.RawBlock24A* self)
    {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Releases _Count 8-byte elements at _Ptr.
    /// </summary>
    internal unsafe static void DeallocateDoubles(Standard.ox* self, double* _Ptr, ulong _Count)
    {
        DeallocateElements((void*)(_Ptr), _Count, 8uL);
    }

    internal unsafe static ulong MaxDoubleCountForAllocator(Standard.ov* self, Standard._Nil tag)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static Standard.ov* GetDoubleAllocatorAlt(Standard.jw* self)
    {
        return (Standard.ov*)(self);
    }

    /// <summary>
    /// Same 8-byte element allocation as AllocateDoubles.
    /// </summary>
    internal unsafe static double* AllocateDoublesAlt(Standard.ox* self, ulong _Count)
    {
        return (double*)(AllocateElements(_Count, 8uL, true));
    }

    internal unsafe static Standard.ov* GetDoubleAllocatorFromValAlt(Standard.kt* self)
    {
        return (Standard.ov*)(self);
    }

    internal unsafe static ulong MaxDoubleCountForAllocatorAlt(Standard.ox* _Al)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static ulong MaxDoubleCountAlt(Standard.ox* self)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static double* ForwardDoubleValue(double* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Forwards to FillDoubleRangeUnchecked with a default tag value.
    /// </summary>
    internal unsafe static void FillDoubleRange(double* _First, ulong _Count, double* _Pval, Standard.ov* _Al)
    {
        FillDoubleRangeUnchecked(_First, _Count, _Pval, _Al, default(Standard.an));
    }

    internal unsafe static void NoOpDoubleRangeDestroyWithAlloc(double* _First, double* _Last, Standard.ov* _Al)
    {
    }

    internal unsafe static Standard.ov* CopyDoubleAllocator(Standard.ov* self)
    {
        return self;
    }

    internal unsafe static Standard.ox* CopyDoubleAllocatorAlt(Standard.ox* self)
    {
        return self;
    }

    /// <summary>
    /// No-op; the range is not filled here.
    /// </summary>
    internal unsafe static void NoOpDoubleRangeFill(double* first, double* last, Standard.ov* allocator, Standard.hn tag)
    {
    }

    /// <summary>
    /// Copies one double into _Ptr only when _Ptr is non-null.
    /// </summary>
    internal unsafe static void AssignDoubleAtPtr(Standard.ov* self, double* _Ptr, double* value)
    {
        if ((_Ptr != null))
        {
            *(_Ptr) = *(value);
        }
    }

    internal unsafe static double* ForwardDoubleArg(double* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded single-double copy, like AssignDoubleAtPtr.
    /// </summary>
    internal unsafe static void AssignDoubleAtPtrWithAlloc(Standard.ox* _Al, double* _Ptr, double* value)
    {
        if ((_Ptr != null))
        {
            *(_Ptr) = *(value);
        }
    }

    /// <summary>
    /// Guarded single-double copy, like AssignDoubleAtPtr.
    /// </summary>
    internal unsafe static void AssignDoubleAtPtrAlt(Standard.ox* self, double* _Ptr, double* value)
    {
        if ((_Ptr != null))
        {
            *(_Ptr) = *(value);
        }
    }

    /// <summary>
    /// Throws a ModuleLoadExceptionHandlerException that carries both the exception that stopped
    /// the load and the one raised while cleaning up after it.
    /// </summary>
    internal static void ThrowNestedLoadFailure(System.Exception innerException, System.Exception nestedException)
    {
        throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// Throws ModuleLoadException with the given message and no inner exception.
    /// </summary>
    internal static void ThrowLoadFailure(string errorMessage)
    {
        throw new ModuleLoadException(errorMessage);
    }

    /// <summary>
    /// Throws ModuleLoadException with the given message and innerException.
    /// </summary>
    internal static void ThrowLoadFailure(string errorMessage, System.Exception innerException)
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds the handler to ModuleUninitializer, so it runs when that uninitializer fires;
    /// RegisterUnloadEvents uses it for OnAppDomainUnload.
    /// </summary>
    internal static void RegisterUninitializer(EventHandler handler)
    {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// True only when __scrt_native_dllmain_reason is greater than 1; values 0 and 1 give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        var isSafe = 0;
        if ((__scrt_native_dllmain_reason > 1u))
        {
            isSafe = 1;
        }
        return (isSafe != default(int));
    }

    /// <summary>
    /// Returns 0 whatever the cookie; the KeepAlive call leaves no lasting state.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe int NoOpDomainCallback(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True in two cases: a default-domain init exists and the default domain is not active, or an
    /// app-domain init exists, the app domain is not active and native startup is uninitialized.
    /// Every other combination returns false.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldRunExitCallbacks()
    {
        var shouldRun = false;
        if ((HasDefaultDomainInit() && (!defaultDomainActive)))
        {
            shouldRun = true;
        }
        else if (((HasAppDomainInit() && (!appDomainActive)) && (__scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)))
        {
            shouldRun = true;
        }
        return shouldRun;
    }

    /// <summary>
    /// Returns the nativeStartupComplete flag unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeStartupComplete()
    {
        return nativeStartupComplete;
    }

    /// <summary>
    /// Re-arms the unload gate off; OnAppDomainUnload does nothing until the flag is non-zero
    /// again.
    /// </summary>
    internal static void ResetHandlerRegistered()
    {
        handlerRegistered = 0;
    }

    /// <summary>
    /// Clears the unload latch so a later OnAppDomainUnload can run its exit work once more.
    /// </summary>
    internal static void ResetUnloadStarted()
    {
        unloadStarted = 0;
    }

    internal static void ResetInitialized()
    {
        isInitialized = false;
    }

    internal static void ResetInitProgress()
    {
        initProgress = Progress.NotStarted;
    }

    internal static void ResetStartupProgress()
    {
        startupProgress = Progress.NotStarted;
    }

    internal static void ResetExitProgress()
    {
        exitProgress = Progress.NotStarted;
    }

    internal static void ResetShutdownProgress()
    {
        shutdownProgress = Progress.NotStarted;
    }

    /// <summary>
    /// Records the stage message first, so that if InitializeDefaultDomain throws, LoadNativeModule
    /// reports this text in its ModuleLoadException.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static void FailInitOnAppDomain(LanguageSupport* self)
    {
        SetStringTarget((StringRoot*)(self), "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultDomain();
    }

    /// <summary>
    /// Records the stage message, then registers OnAppDomainUnload with the module uninitializer; a
    /// failure here is reported with this text.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void RegisterUnloadEvents(LanguageSupport* self)
    {
        SetStringTarget((StringRoot*)(self), "The C++ module failed to load during registration for the unload events.\n");
        RegisterUninitializer(new EventHandler(OnAppDomainUnload));
    }

    /// <summary>
    /// Runs _app_exit_callback; OnAppDomainUnload and ReportUnloadFailure call it before the
    /// domain-level callbacks.
    /// </summary>
    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callback and marks the default domain inactive. Only when the native runtime
    /// was initialized does it call _cexit, mark native startup uninitialized and clear the flag,
    /// so a second call skips _cexit. It always returns 0 and marks the app domain inactive last.
    /// </summary>
    [SecurityCritical]
    internal unsafe static int RunExitCallback(void* cookie)
    {
        _exit_callback();
        defaultDomainActive = false;
        if (nativeRuntimeInitialized)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            nativeRuntimeInitialized = false;
        }
        appDomainActive = false;
        return 0;
    }

    /// <summary>
    /// Runs only when handlerRegistered is non-zero and this is the first call to swap
    /// unloadStarted from 0 to 1. It drops the shared reference count, runs the app exit callback,
    /// and runs the domain exit callbacks only when the count reached 0; with a count of 2, the
    /// first unload leaves 1 and skips them.
    /// </summary>
    [SecurityCritical]
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnAppDomainUnload(object sender, EventArgs e)
    {
        if ((handlerRegistered != 0)
                    && (Interlocked.Exchange(ref unloadStarted, 1) == 0))
        {
            var isLastReference = (Interlocked.Decrement(ref moduleReferenceCount) == 0);
            RunAppExitCallback();
            if (((byte)(isLastReference ? 1 : 0) != default(byte)))
            {
                RunDomainExitCallbacks();
            }
        }
    }

    /// <summary>
    /// Undoes the reference taken by LoadNativeModule after a failed load: decrement, run the app
    /// exit callback, and run the domain callbacks if this was the last reference. Any exception
    /// during this cleanup is rethrown as a nested failure that keeps innerException.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void ReportUnloadFailure(LanguageSupport* self, System.Exception innerException)
    {
        try
        {
            // Decrementing first means the count already reflects this release when
            // RunDomainExitCallbacks decides anything.
            var isLastReference = (Interlocked.Decrement(ref moduleReferenceCount) == 0);
            RunAppExitCallback();
            if (isLastReference)
            {
                RunDomainExitCallbacks();
            }
        }
        catch (System.Exception nestedException)
        {
            ThrowNestedLoadFailure(innerException, nestedException);
        }
        catch
        {
            ThrowNestedLoadFailure(innerException, null);
        }
    }

    /// <summary>
    /// Allocates a handle with a null target in the message slot; the staged Set calls need this
    /// slot to exist before they run.
    /// </summary>
    [SecurityCritical]
    internal unsafe static LanguageSupport* CreateLoadError(LanguageSupport* self)
    {
        AllocateStringTarget((StringRoot*)(self));
        return self;
    }

    /// <summary>
    /// Frees the message handle and zeroes the slot; GetStringTarget on it afterwards throws.
    /// </summary>
    [SecurityCritical]
    internal unsafe static void ClearLoadError(LanguageSupport* self)
    {
        FreeStringTarget((StringRoot*)(self));
    }

    /// <summary>
    /// Loads the module with a staged error message and a counted reference. If anything throws,
    /// the reference is given back through ReportUnloadFailure and a ModuleLoadException is thrown
    /// with the message of the stage that was running.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void LoadNativeModule(LanguageSupport* self)
    {
        var referenceTaken = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // Sets the generic message before any work, so even a failure before the first
            // stage-specific message reports something.
            SetStringTarget((StringRoot*)(self), "The C++ module failed to load.\n");
            // The increment sits in the finally of an empty try inside a constrained region, so
            // the count change and referenceTaken = true are not split by an asynchronous abort.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref moduleReferenceCount);
                referenceTaken = true;
            }
            // InitializeModule may overwrite the message at each stage; whatever is stored when it
            // throws is what the catch reports.
            InitializeModule(self);
        }
        catch (System.Exception innerException)
        {
            // Only a reference that was actually taken is given back, so a failure before the
            // increment does not unbalance the count.
            if (referenceTaken)
            {
                ReportUnloadFailure(self, innerException);
            }
            // ReportUnloadFailure either returns normally, and this throw follows, or throws a
            // nested failure itself, in which case this line is not reached.
            ThrowLoadFailure(GetStringTarget((StringRoot*)(self)), innerException);
        }
        catch
        {
            // Catches non-Exception throwables with the same cleanup; there is no inner exception
            // to attach.
            if (referenceTaken)
            {
                ReportUnloadFailure(self, null);
            }
            ThrowLoadFailure(GetStringTarget((StringRoot*)(self)), (System.Exception)(null));
        }
    }

    /// <summary>
    /// Allocates a normal GCHandle with a null target and writes it at offset 0, so later
    /// SetStringTarget calls have a handle to update.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static StringRoot* AllocateStringTarget(StringRoot* self)
    {
        var handle = GCHandle.Alloc((object)(null));
        *(IntPtr*)(self) = (IntPtr)(handle);
        return self;
    }

    /// <summary>
    /// Widens count to ulong and forwards to the other overload; a negative count such as -1
    /// becomes 18446744073709551615.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal unsafe static void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
    {
        __ehvec_dtor(ptr, size, (ulong)(count), destructor);
    }

    /// <summary>
    /// Returns the GCHandle built from stateHandle, boxed as a ValueType, or null when stateHandle
    /// is null; the handle's target is not read here.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static ValueType GetThreadStateValue()
    {
        if ((stateHandle != null))
        {
            IntPtr handlePointer = new IntPtr(stateHandle);
            return (ValueType)(GCHandle.FromIntPtr(handlePointer));
        }
        return null;
    }

    /// <summary>
    /// Clears stateHandle before StoreThreadStateValue stores value, so GetThreadStateValue never
    /// sees the old raw value during the store.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void SetThreadStateValue(object value)
    {
        stateHandle = null;
        StoreThreadStateValue(value);
    }

    /// <summary>
    /// Treats a non-null lock object from GetLockObject as the sign that state exists.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasThreadStateValue()
    {
        var hasValue = (GetLockObject() == null) ? 0 : 1;
        return ((byte)(hasValue) != 0);
    }

    /// <summary>
    /// On the first call, with no lock object yet, it stores a new object and resets the depth to
    /// 0, then increments, so the first call leaves the depth at 1 and a nested call leaves 2.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void IncrementLockDepth()
    {
        if ((!HasThreadStateValue()))
        {
            SetThreadStateValue(new object());
            lockDepth = 0;
        }
        lockDepth = (lockDepth + 1);
    }

    /// <summary>
    /// Every call must pair with an earlier IncrementLockDepth: after two increments, two
    /// decrements bring the depth to 0 and the second one clears the lock object.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void DecrementLockDepth()
    {
        lockDepth = (lockDepth + -1);
        if ((lockDepth == 0))
        {
            ClearLockObject();
        }
    }

    /// <summary>
    /// Monitor.Enter on the lock object; without one, Monitor.Enter receives null and throws
    /// ArgumentNullException, so TryEnterStateLock checks first.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterStateLock()
    {
        Monitor.Enter(GetLockObject());
    }

    /// <summary>
    /// Monitor.Exit on the lock object; it must be the thread that entered, or Monitor throws
    /// SynchronizationLockException.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitStateLock()
    {
        Monitor.Exit(GetLockObject());
    }

    /// <summary>
    /// Enters the lock only when a lock object exists and reports whether it did, so the caller
    /// knows whether TryExitStateLock has work to do.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterStateLock()
    {
        var entered = false;
        if (HasThreadStateValue())
        {
            EnterStateLock();
            entered = true;
        }
        return entered;
    }

    /// <summary>
    /// Exits only when a lock object exists and reports whether it did.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitStateLock()
    {
        var exited = false;
        if (HasThreadStateValue())
        {
            ExitStateLock();
            exited = true;
        }
        return exited;
    }

    /// <summary>
    /// Raises the depth, creating the lock object if needed, and returns whether a lock object now
    /// exists, which the _initatexit methods test against true.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeLockState()
    {
        IncrementLockDepth();
        return HasThreadStateValue();
    }

    /// <summary>
    /// Pairs with InitializeLockState; the lock object is cleared when the depth returns to 0.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ReleaseLockState()
    {
        DecrementLockDepth();
    }

    /// <summary>
    /// Sets up the exit list when the lock state exists: a 256-byte unmanaged block holds 32
    /// pointer entries, begin is stored encoded and end starts equal to it. Returns 1 on setup and
    /// 0 otherwise.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        bool expected = true;
        var result = 0;
        if ((InitializeLockState() == expected))
        {
            // AllocHGlobal throws OutOfMemoryException rather than returning zero, so a failed
            // allocation never reaches EncodePointer.
            var buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            onExitBegin = (delegate*<void>*)(EncodePointer((void*)(buffer)));
            onExitEnd = onExitBegin;
            onExitListSize = 32uL;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same setup as _initatexit_m for the app-domain list, but it returns 1 even when
    /// InitializeLockState reports false and nothing was allocated.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static int _initatexit_app_domain()
    {
        bool expected = true;
        if ((InitializeLockState() == expected))
        {
            var buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)(EncodePointer((void*)(buffer)));
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32uL;
        }
        return 1;
    }

    /// <summary>
    /// Handle of the module that defines ThisModule; ResolveMethodPointer resolves method tokens
    /// against it.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer value as a method metadata token, resolves it in this module and returns
    /// the method's native entry point as a function pointer.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        ModuleHandle module = GetThisModuleHandle();
        // Only the low 32 bits survive the cast to int, so the token must fit in them; an unknown
        // token makes ResolveMethodHandle throw.
        RuntimeMethodHandle method = module.ResolveMethodHandle((int)(long)(void*)methodToken);
        IntPtr functionPointer = method.GetFunctionPointer();
        return (delegate*<void*>)(functionPointer.ToPointer());
    }
}
