// Stand-in for the C++ runtime under Networking.clr (the C++ standard library's types, msclr's
// gcroot handles and the C++/CLI module start-up and shut-down), which a C++/CLI build links in and
// this build cannot: the native types are declared as a decompiler declares them, structs of the
// size their callers imply, and the runtime's members that Module1 calls are plain C# beside it.
// Native memory goes only through Module1's own @new and delete.
using System;
using System.Runtime.InteropServices;
using ModuleSupport;

namespace Standard
{
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct RawBlock16C { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct RawBlock24A { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct RawBlock24B { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct RawBlock24C { }
    [StructLayout(LayoutKind.Sequential, Size = 56)] internal struct RawBlock56A { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] internal struct RawBlock64A { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RawBlock8A { }

    // Tags and stateless allocators, comparators and closures hold no data.
    internal struct _Any_tag { }
    internal struct _Container_base0 { }
    internal struct _Exact_args_t { }
    internal struct _Iterator_base0 { }
    internal struct _Nil { }
    internal struct _One_then_variadic_args_t { }
    internal struct _Zero_then_variadic_args_t { }
    internal struct piecewise_construct_t { }
    internal struct an { }
    internal struct bk { }
    internal struct dg { }
    internal struct dt { }
    internal struct du { }
    internal struct gn { }
    internal struct hn { }
    internal struct hu { }
    internal struct hz { }
    internal struct ie { }
    internal struct ik { }
    internal struct im { }
    internal struct jd { }
    internal struct jy { }
    internal struct kv { }
    internal struct kx { }
    internal struct ld { }
    internal struct le { }
    internal struct lf { }
    internal struct lg { }
    internal struct lh { }
    internal struct li { }
    internal struct lj { }
    internal struct lk { }
    internal struct ll { }
    internal struct lm { }
    internal struct ln { }
    internal struct lo { }
    internal struct lp { }
    internal struct lq { }
    internal struct lr { }
    internal struct ns { }
    internal struct nt { }
    internal struct nu { }
    internal struct nv { }
    internal struct nw { }
    internal struct nx { }
    internal struct ny { }
    internal struct nz { }
    internal struct oa { }
    internal struct ov { }
    internal struct ox { }

    // One pointer: a container proxy, an iterator or a reference to a string.
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Container_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Iterator_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct hm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct hw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct il { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ix { }

    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct exception_ptr { }

    // std::string: the buffer (or, from capacity 16 on, a pointer to it) at 0, the size at 16 and
    // the capacity at 24.
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct ak { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct cx { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct db { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct df
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _Bxty { }
    }

    // Trees: the head node pointer, then the size. A node is 88 bytes: its links at 0, 8 and 16,
    // its colour at 24, its nil flag at 25 and its value at 32.
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct hr { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct hs { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct hy { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ih { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ii { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ij { }
    [StructLayout(LayoutKind.Sequential, Size = 88)] internal struct ic { }

    // Vectors: first, last and end-of-storage pointers.
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ht { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ib { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ig { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct jk { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct jl { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct jm { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct jn { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct jo { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct jw { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct jx { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ka { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct kb { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct kc { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct kd { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ke { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct kk { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct kl { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct kt { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ku { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct na { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct nb { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ng { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct nh { }

    // Callback slots are 16 bytes each.
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ky { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct kz { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct la { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct lb { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct lc { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct np { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct nq { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct nr { }
}

namespace msclr
{
    // auto_gcroot handles of the managed types: one GCHandle slot each, owning what it holds.
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct HttpResponseTaskHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct HttpContentHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CookieContainerHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct HttpClientHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ManagedStreamerHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StreamServerHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PeerServerHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PeerHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ManagedStreamerClientHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StreamClientHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PeerClientHandle { }

    /// <summary>The safe-bool values: a set sentinel for true, none for false.</summary>
    internal static class _detail_class
    {
        internal static readonly string _safe_true = nameof(_safe_true);
        internal static readonly string _safe_false = null;
    }
}

namespace msclr.interop.details
{
    // A char buffer: one pointer.
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ju { }
}

namespace ModuleSupport
{
    internal enum Progress { NotStarted, Started, Finished }

    /// <summary>The module's load state: the handle slot of the current load-error message.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LanguageSupport { }

    /// <summary>Names this module, so that tokens resolve against its metadata.</summary>
    internal class ThisModule { }

    internal class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message) { }
        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
    }

    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public Exception NestedException { get; }

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }
    }

    /// <summary>Runs the handlers added to it when the appdomain unloads or the process exits.</summary>
    internal class ModuleUninitializer
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        /// <summary>
        /// Each handler is subscribed to both DomainUnload and ProcessExit, runs on each event that
        /// fires, and runs in the order added. The C++/CLI runtime's ModuleUninitializer instead
        /// keeps handlers on a stack and runs each once, last added first.
        /// </summary>
        internal void AddHandler(EventHandler handler)
        {
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }
    }
}

// gcroot roots of the managed types: the GCHandle slot inside each handle.
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct HttpContentRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CookieContainerRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct HttpClientRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct HttpResponseTaskRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ManagedStreamerRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StreamServerRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PeerServerRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PeerRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ManagedStreamerClientRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StreamClientRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PeerClientRoot { }

internal enum __scrt_native_startup_state { uninitialized, initializing, initialized }

/// <summary>An exception's message and whether it owns it.</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct __std_exception_data { }

internal struct _s__ThrowInfo { }

/// <summary>The exception and context records of a native exception.</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _EXCEPTION_POINTERS { }

internal static partial class Module1
{
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    internal static uint __scrt_native_dllmain_reason;
    internal static bool appDomainActive;
    internal static bool defaultDomainActive;
    internal static bool nativeRuntimeInitialized;
    internal static bool nativeStartupComplete;
    internal static int moduleReferenceCount;
    internal unsafe static delegate*<void>* onExitBegin;
    internal unsafe static delegate*<void>* onExitEnd;
    internal static ulong onExitListSize;

    internal unsafe static void* AllocateElements(ulong _Count, ulong _Size, bool _Checked)
    {
        return @new(_Checked ? checked(_Count * _Size) : _Count * _Size);
    }

    internal unsafe static void DeallocateElements(void* _Ptr, ulong _Count, ulong _Size)
    {
        delete(_Ptr, _Count * _Size);
    }

    // std::string

    internal unsafe static sbyte* StringData(Standard.ak* self)
    {
        return *(ulong*)((byte*)self + 24) < 16 ? (sbyte*)self : *(sbyte**)self;
    }

    internal unsafe static void ConstructEmptyString(Standard.ak* self)
    {
        *(ulong*)((byte*)self + 16) = 0;
        *(ulong*)((byte*)self + 24) = 15;
        *(sbyte*)self = 0;
    }

    internal unsafe static void DestroyString(Standard.ak* self)
    {
        var capacity = *(ulong*)((byte*)self + 24);
        if (capacity >= 16)
        {
            DeallocateElements(*(void**)self, capacity + 1, 1uL);
        }
        ConstructEmptyString(self);
    }

    /// <summary>Gives the string room for _Newsize characters and its terminator, keeping what it holds.</summary>
    internal unsafe static sbyte* ReserveString(Standard.ak* self, ulong _Newsize)
    {
        // The capacity becomes exactly _Newsize, so growing a 15-capacity string to 20 gives
        // capacity 20. MSVC's std::string rounds the request up and grows by at least half its old
        // capacity, which would give 31 here.
        var capacity = *(ulong*)((byte*)self + 24);
        if (_Newsize > capacity)
        {
            var buffer = (sbyte*)AllocateElements(_Newsize + 1, 1uL, true);
            CopyBytes(buffer, StringData(self), *(ulong*)((byte*)self + 16) + 1);
            if (capacity >= 16)
            {
                DeallocateElements(*(void**)self, capacity + 1, 1uL);
            }
            *(sbyte**)self = buffer;
            *(ulong*)((byte*)self + 24) = _Newsize;
        }
        return StringData(self);
    }

    internal unsafe static void ResizeString(Standard.ak* self, ulong _Newsize, sbyte _Ch)
    {
        var data = ReserveString(self, _Newsize);
        for (var i = *(ulong*)((byte*)self + 16); i < _Newsize; i++)
        {
            data[i] = _Ch;
        }
        *(ulong*)((byte*)self + 16) = _Newsize;
        data[_Newsize] = 0;
    }

    /// <summary>
    /// _Roff is not checked against _Right's size here, unlike std::string::assign, which throws
    /// std::out_of_range when the offset is past the end.
    /// </summary>
    internal unsafe static Standard.ak* AssignString(Standard.ak* self, Standard.ak* _Right, ulong _Roff, ulong _Count)
    {
        var length = Math.Min(_Count, *(ulong*)((byte*)_Right + 16) - _Roff);
        var data = ReserveString(self, length);
        CopyBytes(data, StringData(_Right) + _Roff, length);
        *(ulong*)((byte*)self + 16) = length;
        data[length] = 0;
        return self;
    }

    /// <summary>Compares the bytes as unsigned, then the lengths.</summary>
    internal unsafe static int ComparePaths(Standard.ak* _Left, Standard.ak* _Right)
    {
        var leftSize = *(ulong*)((byte*)_Left + 16);
        var rightSize = *(ulong*)((byte*)_Right + 16);
        byte* left = (byte*)StringData(_Left), right = (byte*)StringData(_Right);
        for (ulong i = 0; i < Math.Min(leftSize, rightSize); i++)
        {
            if (left[i] != right[i])
            {
                return left[i] < right[i] ? -1 : 1;
            }
        }
        return leftSize.CompareTo(rightSize);
    }

    internal unsafe static void ConstructPathCopy(Standard.ik* _Al, Standard.ak* _Ptr, Standard.ak* value)
    {
        ConstructEmptyString(_Ptr);
        AssignString(_Ptr, value, 0uL, ulong.MaxValue);
    }

    internal unsafe static void ConstructPathMove(Standard.ik* _Al, Standard.ak* _Ptr, Standard.ak* value)
    {
        *_Ptr = *value;
        ConstructEmptyString(value);
    }

    internal unsafe static Standard.ak* UninitializedCopyPaths(Standard.ak* _First, Standard.ak* _Last, Standard.ak* _Ptr, Standard.hu* _Al)
    {
        for (; _First != _Last; _First++, _Ptr++)
        {
            ConstructPathCopy((Standard.ik*)_Al, _Ptr, _First);
        }
        return _Ptr;
    }

    internal unsafe static Standard.ak* UninitializedCopyPathIterators(Standard.ix _First, Standard.ix _Last, Standard.ak* _Ptr, Standard.hu* _Al)
    {
        return UninitializedCopyPaths(GetStreamNodePath(&_First), GetStreamNodePath(&_Last), _Ptr, _Al);
    }

    internal unsafe static Standard.ak* UninitializedMovePaths(Standard.ak* _First, Standard.ak* _Last, Standard.ak* _Ptr, Standard.hu* _Al)
    {
        for (; _First != _Last; _First++, _Ptr++)
        {
            ConstructPathMove((Standard.ik*)_Al, _Ptr, _First);
        }
        return _Ptr;
    }

    // A stream element is a pair of strings.

    internal unsafe static void ConstructStreamElement(Standard.RawBlock64A* _Ptr, Standard.ak* first, Standard.ak* second)
    {
        ConstructPathCopy(null, (Standard.ak*)_Ptr, first);
        ConstructPathCopy(null, (Standard.ak*)_Ptr + 1, second);
    }

    internal unsafe static void MoveConstructStreamElement(Standard.RawBlock64A* _Ptr, Standard.RawBlock64A* value)
    {
        ConstructPathMove(null, (Standard.ak*)_Ptr, (Standard.ak*)value);
        ConstructPathMove(null, (Standard.ak*)_Ptr + 1, (Standard.ak*)value + 1);
    }

    internal unsafe static void* DestroyStreamElement(Standard.RawBlock64A* self, uint flags)
    {
        DestroyString((Standard.ak*)self);
        DestroyString((Standard.ak*)self + 1);
        if (((flags & 1u) != 0u))
        {
            delete((void*)(self), 64uL);
        }
        return self;
    }

    internal unsafe static Standard.RawBlock64A* UninitializedMoveStreamElements(Standard.RawBlock64A* _First, Standard.RawBlock64A* _Last, Standard.RawBlock64A* _Ptr, Standard.jy* _Al)
    {
        for (; _First != _Last; _First++, _Ptr++)
        {
            MoveConstructStreamElement(_Ptr, _First);
        }
        return _Ptr;
    }

    // Vectors: first, last and end-of-storage pointers. The handle vectors hold GCHandle slots.

    internal unsafe static void TidyVector(byte** self, ulong _Size, delegate*<byte*, void> destroy)
    {
        if (self[0] != null)
        {
            for (var element = self[0]; destroy != null && element != self[1]; element += _Size)
            {
                destroy(element);
            }
            DeallocateElements(self[0], (ulong)(self[2] - self[0]) / _Size, _Size);
            self[0] = self[1] = self[2] = null;
        }
    }

    internal unsafe static void FreeHandleSlot(byte* slot)
    {
        if (*(IntPtr*)slot != IntPtr.Zero)
        {
            GCHandle.FromIntPtr(*(IntPtr*)slot).Free();
        }
    }

    internal unsafe static void DestroyStringAt(byte* element)
    {
        DestroyString((Standard.ak*)element);
    }

    internal unsafe static void DestroyStreamElementAt(byte* element)
    {
        DestroyStreamElement((Standard.RawBlock64A*)element, 0u);
    }

    internal unsafe static void TidyStringVector(Standard.ka* self) { TidyVector((byte**)self, 8uL, &FreeHandleSlot); }
    internal unsafe static void TidyCookieVector(Standard.kb* self) { TidyVector((byte**)self, 8uL, &FreeHandleSlot); }
    internal unsafe static void TidyHandleVector(Standard.kc* self) { TidyVector((byte**)self, 8uL, &FreeHandleSlot); }
    internal unsafe static void TidyPeerVector(Standard.kd* self) { TidyVector((byte**)self, 8uL, &FreeHandleSlot); }
    internal unsafe static void TidyStreamVector(Standard.ke* self) { TidyVector((byte**)self, 8uL, &FreeHandleSlot); }
    internal unsafe static void TidyStreamClientVector(Standard.ng* self) { TidyVector((byte**)self, 8uL, &FreeHandleSlot); }
    internal unsafe static void TidyPeerClientVector(Standard.nh* self) { TidyVector((byte**)self, 8uL, &FreeHandleSlot); }
    internal unsafe static void TidyRawBlock24A(Standard.RawBlock24A* self) { TidyVector((byte**)self, 8uL, null); }
    internal unsafe static void TidyRawBlock24B(Standard.RawBlock24B* self) { TidyVector((byte**)self, 32uL, &DestroyStringAt); }
    internal unsafe static void TidyRawBlock24C(Standard.RawBlock24C* self) { TidyVector((byte**)self, 64uL, &DestroyStreamElementAt); }

    internal unsafe static void MoveVectorStorage(void** self, void** _Right)
    {
        for (var i = 0; i < 3; i++)
        {
            self[i] = _Right[i];
            _Right[i] = null;
        }
    }

    internal unsafe static void MoveStringVectorStorage(Standard.ka* self, Standard.ka* _Right) { MoveVectorStorage((void**)self, (void**)_Right); }
    internal unsafe static void MoveCookieVectorStorage(Standard.kb* self, Standard.kb* _Right) { MoveVectorStorage((void**)self, (void**)_Right); }
    internal unsafe static void MoveHandleVectorStorage(Standard.kc* self, Standard.kc* _Right) { MoveVectorStorage((void**)self, (void**)_Right); }
    internal unsafe static void MovePeerVectorStorage(Standard.kd* self, Standard.kd* _Right) { MoveVectorStorage((void**)self, (void**)_Right); }
    internal unsafe static void MoveStreamVectorStorage(Standard.ke* self, Standard.ke* _Right) { MoveVectorStorage((void**)self, (void**)_Right); }
    internal unsafe static void MoveStreamClientVectorStorage(Standard.ng* self, Standard.ng* _Right) { MoveVectorStorage((void**)self, (void**)_Right); }
    internal unsafe static void MovePeerClientVectorStorage(Standard.nh* self, Standard.nh* _Right) { MoveVectorStorage((void**)self, (void**)_Right); }

    internal unsafe static void FillDoubleRangeUnchecked(double* _First, ulong _Count, double* _Pval, Standard.ov* _Al, Standard.an tag)
    {
        for (ulong i = 0; i < _Count; i++)
        {
            _First[i] = *_Pval;
        }
    }

    // Trees of string keys. The head node's links are the leftmost (0), the root (8) and the
    // rightmost (16) node; another node's are its left child, parent and right child. Nil nodes have
    // the flag at 25 set.

    internal unsafe static Standard.ic* Link(Standard.ic* _Pnode, int index)
    {
        return ((Standard.ic**)_Pnode)[index];
    }

    internal unsafe static bool IsNil(Standard.ic* _Pnode)
    {
        return ((byte*)_Pnode)[25] != 0;
    }

    internal unsafe static Standard.ak* NodeKey(Standard.ic* _Pnode)
    {
        return (Standard.ak*)((byte*)_Pnode + 32);
    }

    internal unsafe static Standard.ic* BuyHeadNode(Standard.hy* self)
    {
        var head = AllocateNodes((Standard.ie*)self, 1uL);
        ((Standard.ic**)head)[0] = ((Standard.ic**)head)[1] = ((Standard.ic**)head)[2] = head;
        ((byte*)head)[24] = 1;
        ((byte*)head)[25] = 1;
        return head;
    }

    internal unsafe static Standard.ic* FindLowerBoundNode(Standard.hs* self, Standard.ak* _Keyval)
    {
        var result = *(Standard.ic**)self;
        for (var node = *GetRootNodeRef(self); !IsNil(node);)
        {
            if (ComparePaths(NodeKey(node), _Keyval) < 0)
            {
                node = Link(node, 2);
            }
            else
            {
                result = node;
                node = Link(node, 0);
            }
        }
        return result;
    }

    /// <summary>Finds where _Keyval would be inserted: the parent node, then 1 for its left child or 0 for its right.</summary>
    internal unsafe static void FindPathInsertSlot(Standard.hr* self, Standard.RawBlock16C* result, Standard.ak* _Keyval)
    {
        var parent = *(Standard.ic**)self;
        var isLeft = 1;
        for (var node = *GetRootNodeRef((Standard.hs*)self); !IsNil(node); node = Link(node, isLeft == 1 ? 0 : 2))
        {
            parent = node;
            isLeft = ComparePaths(NodeKey(node), _Keyval) < 0 ? 0 : 1;
        }
        *(Standard.ic**)result = parent;
        *(long*)((byte*)result + 8) = isLeft;
    }

    internal unsafe static void ConstructNodeValue(Standard.im* _Al, Standard.RawBlock56A* _Ptr, Standard.piecewise_construct_t* tag, Standard.RawBlock8A* keyArgs, Standard.gn* valueArgs)
    {
        ConstructPathCopy((Standard.ik*)_Al, (Standard.ak*)_Ptr, GetPathFromTuple(keyArgs));
        *(Standard.RawBlock24A*)((byte*)_Ptr + 32) = default(Standard.RawBlock24A);
    }

    /// <summary>Copies _Right's nodes into this empty tree, shape and colours kept.</summary>
    internal unsafe static void CopyTree(Standard.hs* self, Standard.hs* _Right)
    {
        var head = *(Standard.ic**)self;
        var root = CopySubtree(self, *GetRootNodeRef(_Right), head);
        *GetRootNodeRef(self) = root;
        if (!IsNil(root))
        {
            var node = root;
            while (!IsNil(Link(node, 0))) node = Link(node, 0);
            *GetLeftmostNodeRef(self) = node;
            for (node = root; !IsNil(Link(node, 2));) node = Link(node, 2);
            *GetRightmostNodeRef(self) = node;
        }
        *(ulong*)((byte*)self + 8) = *(ulong*)((byte*)_Right + 8);
    }

    internal unsafe static Standard.ic* CopySubtree(Standard.hs* self, Standard.ic* _Pnode, Standard.ic* parent)
    {
        var head = *(Standard.ic**)self;
        if (IsNil(_Pnode))
        {
            return head;
        }
        var copy = AllocateNodes((Standard.ie*)self, 1uL);
        ((Standard.ic**)copy)[1] = parent;
        *(short*)((byte*)copy + 24) = *(short*)((byte*)_Pnode + 24);
        // The key is copied deeply, but the 24 bytes at 64 that follow are copied as they stand,
        // so both nodes hold the same three pointers. A std::map copy would construct a new mapped
        // value with its own storage.
        ConstructPathCopy(null, NodeKey(copy), NodeKey(_Pnode));
        *(Standard.RawBlock24A*)((byte*)copy + 64) = *(Standard.RawBlock24A*)((byte*)_Pnode + 64);
        ((Standard.ic**)copy)[0] = CopySubtree(self, Link(_Pnode, 0), copy);
        ((Standard.ic**)copy)[2] = CopySubtree(self, Link(_Pnode, 2), copy);
        return copy;
    }

    internal unsafe static void InitializeIteratorBase(Standard.il* self)
    {
        ConstructIteratorBase(self);
    }

    internal unsafe static void ReleaseIteratorBase(Standard.il* self)
    {
    }

    // Thread state: a GCHandle to the lock object.

    internal unsafe static object GetLockObject()
    {
        return stateHandle == null ? null : GCHandle.FromIntPtr(new IntPtr(stateHandle)).Target;
    }

    internal unsafe static void StoreThreadStateValue(object value)
    {
        stateHandle = (void*)GCHandle.ToIntPtr(GCHandle.Alloc(value));
    }

    internal unsafe static void ClearLockObject()
    {
        if (stateHandle != null)
        {
            GCHandle.FromIntPtr(new IntPtr(stateHandle)).Free();
            stateHandle = null;
        }
    }

    // Module start-up and shut-down. This stand-in has no native initializers of its own.

    internal static bool HasDefaultDomainInit()
    {
        return false;
    }

    internal static bool HasAppDomainInit()
    {
        return false;
    }

    internal static void InitializeDefaultDomain()
    {
        defaultDomainActive = true;
    }

    internal unsafe static void InitializeModule(LanguageSupport* self)
    {
        FailInitOnAppDomain(self);
        appDomainActive = true;
        RegisterUnloadEvents(self);
        handlerRegistered = 1;
    }

    internal unsafe static void RunDomainExitCallbacks()
    {
        RunExitCallback(null);
    }

    /// <summary>Calls the encoded at-exit functions of a table, last registered first.</summary>
    internal unsafe static void RunOnExitTable(delegate*<void>* begin, delegate*<void>* end)
    {
        if (begin == null)
        {
            return;
        }
        var first = (delegate*<void>*)DecodePointer(begin);
        for (var entry = (delegate*<void>*)DecodePointer(end); entry-- > first;)
        {
            var function = (delegate*<void>)DecodePointer(*entry);
            if (function != null)
            {
                function();
            }
        }
    }

    internal unsafe static void _app_exit_callback()
    {
        RunOnExitTable(__onexitbegin_app_domain, __onexitend_app_domain);
    }

    internal unsafe static void _exit_callback()
    {
        RunOnExitTable(onExitBegin, onExitEnd);
    }

    internal unsafe static void __ehvec_dtor(void* ptr, ulong size, ulong count, delegate*<void*, void> destructor)
    {
        while (count-- > 0)
        {
            destructor((byte*)ptr + count * size);
        }
    }
}
