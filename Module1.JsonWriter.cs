/*
 * Supplies the low-level helpers a JSON writer runs on: pointer-level map, pair and vector
 * operations over JSON values, 28-byte strings and 36-byte path arguments; a string buffer's
 * setup, read and teardown; and the layout logic of two styled writers. Many container helpers
 * return their argument unchanged or pick an overload through an empty tag value. Destroying a
 * range runs a per-element destructor for strings and path arguments, and a pointer vector is
 * moved with a single memmove. Both styled writers decide whether an array fits on one line in
 * stages: they check the size and any nested containers, then set a flag byte so that their
 * PushValue routines collect each rendered child into a vector of strings, sum those lengths
 * against the right margin, and clear the flag. All state sits at fixed byte offsets, and pointers
 * are cast to int, so the helpers assume 32-bit addresses.
 */
using System.Runtime.InteropServices;
using Json;

internal partial class Module1
{
    /// <summary>
    /// Stores the element pointer as a 32-bit integer in the iterator's first word, then hands the
    /// iterator and container to dxh, and returns self so calls can be chained.
    /// </summary>
    internal static unsafe std.ow* VectorIteratorConstruct(std.ow* self, std.basic_string* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        dxh((std._Iterator_base0*)self, (void*)_Pvector);
        return self;
    }

    /// <summary>
    /// The body is empty, so any pair of iterators passes this compatibility step.
    /// </summary>
    internal static unsafe void VectorIteratorCompat(std.ow* self, std.ow* other)
    {
    }

    /// <summary>
    /// Builds the key/value pair through hca, forwarding the CZString key and the Value unchanged.
    /// </summary>
    internal static unsafe std.pa* PairConstruct(std.pa* self, Json.Value.CZString* _Val1, Json.Value* _Val2)
    {
        hca((std.pc*)self, StdForward(_Val1), StdForward(_Val2));
        return self;
    }

    /// <summary>
    /// hbg builds a node from the forwarded pair, and hbm places it using the hint _Where and
    /// writes the resulting iterator into result.
    /// </summary>
    internal static unsafe std.ov* MapInsert(std.pi* self, std.ov* result, std.ou _Where, std.pa* _Val)
    {
        hbm(self, result, _Where, hbg((std.pz*)self, StdForward(_Val)));
        return result;
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe std.pd* had(std.pd* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the string pointer unchanged; the address is already what callers need.
    /// </summary>
    internal static unsafe std.basic_string* StdAddressOf(std.basic_string* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Ignores nothing itself: the allocator and destination pass straight to hbj with the source
    /// forwarded unchanged.
    /// </summary>
    internal static unsafe void AllocatorConstructValue(std.pj* _Alval, std.basic_string* _Pdest, std.basic_string* _Src)
    {
        hbj(_Alval, _Pdest, StdForward(_Src));
    }

    /// <summary>
    /// The allocator sits 12 bytes into the vector, after the begin, end and capacity words at
    /// offsets 0, 4 and 8 that VectorEmpty and ibu read.
    /// </summary>
    internal static unsafe std.basic_string* VectorUninitializedMove(std.pd* self, std.basic_string* _First, std.basic_string* _Last, std.basic_string* _Ptr)
    {
        return StdUninitializedMove(_First, _Last, _Ptr, (std.pj*)((int)self + 12));
    }

    /// <summary>
    /// Returns the pointer-to-pointer unchanged.
    /// </summary>
    internal static unsafe Json.PathArgument** StdAddressOf(Json.PathArgument** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns the pointer-to-pointer unchanged.
    /// </summary>
    internal static unsafe Json.PathArgument** StdForward(Json.PathArgument** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Delegates construction of one pointer slot to hbk.
    /// </summary>
    internal static unsafe void AllocatorConstructValue(std.pl* _Alval, Json.PathArgument** _Pdest, Json.PathArgument** _Src)
    {
        hbk(_Alval, _Pdest, StdForward(_Src));
    }

    /// <summary>
    /// Returns the path argument pointer unchanged.
    /// </summary>
    internal static unsafe Json.PathArgument* StdAddressOf(Json.PathArgument* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns the path argument pointer unchanged.
    /// </summary>
    internal static unsafe Json.PathArgument* StdForward(Json.PathArgument* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Delegates construction of one path argument to ibx.
    /// </summary>
    internal static unsafe void AllocatorConstructValue(std.pn* _Alval, Json.PathArgument* _Pdest, Json.PathArgument* _Src)
    {
        ibx(_Alval, _Pdest, StdForward(_Src));
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe Json.PathArgument* han(Json.PathArgument* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Passes the source through StdMove, which returns it unchanged, and lets hce build the
    /// element.
    /// </summary>
    internal static unsafe void hao(std.pn* _Alval, Json.PathArgument* _Pdest, Json.PathArgument* _Src)
    {
        hce(_Alval, _Pdest, StdMove(_Src));
    }

    /// <summary>
    /// Passes the source through hcf, which returns it unchanged, to AllocatorConstruct, which
    /// ignores the allocator and calls hcs.
    /// </summary>
    internal static unsafe void hap(std.pn* _Alval, Json.PathArgument* _Pdest, Json.PathArgument* _Src)
    {
        AllocatorConstruct(_Alval, _Pdest, hcf(_Src));
    }

    /// <summary>
    /// Returns the pair pointer unchanged.
    /// </summary>
    internal static unsafe std.pa* StdAddressOf(std.pa* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Destroys the pair in place through AllocatorDestroy, which reaches PairDeletingDestructor
    /// with flag 0, so the storage is not freed.
    /// </summary>
    internal static unsafe void has(std.ps* _Alval, std.pa* _Pdest)
    {
        AllocatorDestroy(_Alval, _Pdest);
    }

    /// <summary>
    /// Because AllocatorEqual always returns true, this always returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorNotEqual(std.pj* _Left, std.pj* _Right)
    {
        return !AllocatorEqual(_Left, _Right);
    }

    /// <summary>
    /// A string range gets the non-scalar tag, which selects the overload that destroys each
    /// element one by one.
    /// </summary>
    internal static unsafe void StdDestroyRange(std.basic_string* _First, std.basic_string* _Last, std.pj* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = StdPtrCategory(_First, _Last);
        StdDestroyRange(_First, _Last, _Al, tag);
    }

    /// <summary>
    /// The key is the first member of the pair, so a plain cast yields its address; the Value
    /// follows at offset 8, as PairLess and PairConstruct use.
    /// </summary>
    internal static unsafe Json.Value.CZString* MapKeyOf(std.pa* _Val)
    {
        return (Json.Value.CZString*)_Val;
    }

    /// <summary>
    /// Same layout as the string vector: the allocator is 12 bytes in, after the three pointer
    /// words.
    /// </summary>
    internal static unsafe Json.PathArgument** VectorUninitializedMove(std.pe* self, Json.PathArgument** _First, Json.PathArgument** _Last, Json.PathArgument** _Ptr)
    {
        return StdUninitializedMove(_First, _Last, _Ptr, (std.pl*)((int)self + 12));
    }

    /// <summary>
    /// Pointer elements get the scalar tag, whose overload is empty, so the pointed-to path
    /// arguments are left untouched.
    /// </summary>
    internal static unsafe void StdDestroyRange(Json.PathArgument** _First, Json.PathArgument** _Last, std.pl* _Al)
    {
        std._Scalar_ptr_iterator_tag tag = StdPtrCategory(_First, _Last);
        StdDestroyRange(_First, _Last, _Al, tag);
    }

    /// <summary>
    /// Path argument vector, with the allocator again at offset 12.
    /// </summary>
    internal static unsafe Json.PathArgument* VectorUninitializedMove(std.pg* self, Json.PathArgument* _First, Json.PathArgument* _Last, Json.PathArgument* _Ptr)
    {
        return StdUninitializedMove(_First, _Last, _Ptr, (std.pn*)((int)self + 12));
    }

    /// <summary>
    /// Path arguments get the non-scalar tag, so each one is destroyed in turn.
    /// </summary>
    internal static unsafe void StdDestroyRange(Json.PathArgument* _First, Json.PathArgument* _Last, std.pn* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = StdPtrCategory(_First, _Last);
        StdDestroyRange(_First, _Last, _Al, tag);
    }

    /// <summary>
    /// Builds a pair of two iterators through hcq, forwarding both unchanged.
    /// </summary>
    internal static unsafe std.px* PairConstruct(std.px* self, std.ov* _Val1, std.ov* _Val2)
    {
        hcq((std.qf*)self, StdForward(_Val1), StdForward(_Val2));
        return self;
    }

    /// <summary>
    /// The tag is taken from _First and _Dest only to choose the element-by-element overload below.
    /// </summary>
    internal static unsafe std.basic_string* StdMoveRange(std.basic_string* _First, std.basic_string* _Last, std.basic_string* _Dest)
    {
        std._Nonscalar_ptr_iterator_tag tag = StdPtrCategory(_First, _Dest);
        return StdMoveRange(_First, _Last, _Dest, tag);
    }

    /// <summary>
    /// The source allocator is not read; self is returned as is.
    /// </summary>
    internal static unsafe std.qa* AllocatorCopyConstruct(std.qa* self, std.ps* other)
    {
        return self;
    }

    /// <summary>
    /// The allocator is ignored; hcs builds the path argument at _Ptr from _Val.
    /// </summary>
    internal static unsafe void AllocatorConstruct(std.pn* allocator, Json.PathArgument* _Ptr, Json.PathArgument* _Val)
    {
        hcs(_Ptr, _Val);
    }

    /// <summary>
    /// Reads the word at the address gxc returns for the tree and wraps it, with the tree, into
    /// result through gxv.
    /// </summary>
    internal static unsafe std.ou* MapBegin(std.pi* self, std.ou* result)
    {
        gxv(result, *(int*)gxc(self), (std.pz*)self);
        return result;
    }

    /// <summary>
    /// Uses the word at offset 4, the same word TreeBuyNode copies into every link of a new node.
    /// </summary>
    internal static unsafe std.ou* MapEnd(std.pi* self, std.ou* result)
    {
        gxv(result, *(int*)((int)self + 4), (std.pz*)self);
        return result;
    }

    /// <summary>
    /// Takes storage for exactly one node from the allocator at offset 12 through gzo; the node's
    /// value part is not filled in here.
    /// </summary>
    internal static unsafe std.py._Node* TreeBuyNode(std.pz* self)
    {
        // The new node's three links all take the pointer at offset 4, and both flag bytes start
        // at zero.
        std.py._Node* node = gzo((std.qa*)((int)self + 12), 1u);
        *(int*)gxm(node) = *(int*)((int)self + 4);
        *(int*)gxn(node) = *(int*)((int)self + 4);
        *(int*)gxo(node) = *(int*)((int)self + 4);
        *gxj(node) = (sbyte)((byte)0);
        *gxk(node) = (sbyte)((byte)0);
        // The node is returned with its links and flags set but not yet attached to the tree.
        return node;
    }

    /// <summary>
    /// The allocator is ignored; destruction is in place.
    /// </summary>
    internal static unsafe void AllocatorDestroy(std.ps* allocator, std.pa* _Ptr)
    {
        StdDestroy(_Ptr);
    }

    /// <summary>
    /// Reads from an allocator view at offset 13, but AllocatorMaxSize never looks at its argument,
    /// so the result is the fixed count.
    /// </summary>
    internal static unsafe uint MapMaxSize(std.pi* self)
    {
        return AllocatorMaxSize((std.ps*)((int)self + 13));
    }

    /// <summary>
    /// Builds an iterator/bool pair through hbt; StdMove returns both pointers unchanged.
    /// </summary>
    internal static unsafe std.qd* PairConstruct(std.qd* self, std.ov* _Val1, bool* _Val2)
    {
        hbt((std.qe*)self, StdMove(_Val1), StdMove(_Val2));
        return self;
    }

    /// <summary>
    /// The count is fixed and does not depend on self.
    /// </summary>
    internal static unsafe uint AllocatorMaxSize(std.ps* self)
    {
        uint maxCount = 178956970u;
        // At least 1 is always returned.
        return maxCount > 0u ? maxCount : 1u;
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe sbyte** StdForward(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe Json.Value.ValueHolder* StdForward(Json.Value.ValueHolder* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe Json.Value.CZString* StdForward(Json.Value.CZString* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe Json.Value* StdForward(Json.Value* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe std.pa* StdForward(std.pa* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// StdValType returns null and serves only to select hdc's overload; hdc does the element-wise
    /// move into raw storage.
    /// </summary>
    internal static unsafe std.basic_string* StdUninitializedMove(std.basic_string* _First, std.basic_string* _Last, std.basic_string* _Dest, std.pj* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = StdPtrCategory(_First, _Dest);
        return hdc(_First, _Last, _Dest, _Al, StdValType(_First), tag);
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe Json.PathArgument* StdMove(Json.PathArgument* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe Json.PathArgument* hcf(Json.PathArgument* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe sbyte* StdForward(sbyte* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Always reports the two allocators as equal, whatever they point to.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorEqual(std.pj* left, std.pj* right)
    {
        return true;
    }

    /// <summary>
    /// Returns an empty tag whose only use is to choose an overload.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag StdPtrCategory(std.basic_string* first, std.basic_string* dest)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// The tag parameter is unused beyond choosing this overload.
    /// </summary>
    internal static unsafe void StdDestroyRange(std.basic_string* _First, std.basic_string* _Last, std.pj* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        // Destroys each element in [_First, _Last), stepping 28 bytes per element.
        while (_First != _Last)
        {
            AllocatorDestroyValue(_Al, _First);
            _First = (std.basic_string*)((int)_First + 28);
        }
    }

    /// <summary>
    /// The scalar tag routes pointer ranges to the memmove overload.
    /// </summary>
    internal static unsafe Json.PathArgument** StdUninitializedMove(Json.PathArgument** _First, Json.PathArgument** _Last, Json.PathArgument** _Dest, std.pl* _Al)
    {
        std._Scalar_ptr_iterator_tag tag = StdPtrCategory(_First, _Dest);
        return StdUninitializedMove(_First, _Last, _Dest, _Al, StdValType(_First), tag);
    }

    /// <summary>
    /// Returns an empty scalar tag for overload choice.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag StdPtrCategory(Json.PathArgument** first, Json.PathArgument** dest)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Empty: pointer elements need no destructor call.
    /// </summary>
    internal static unsafe void StdDestroyRange(Json.PathArgument** _First, Json.PathArgument** _Last, std.pl* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// hdh does the per-element move for path arguments; the null StdValType result only picks its
    /// overload.
    /// </summary>
    internal static unsafe Json.PathArgument* StdUninitializedMove(Json.PathArgument* _First, Json.PathArgument* _Last, Json.PathArgument* _Dest, std.pn* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = StdPtrCategory(_First, _Dest);
        return hdh(_First, _Last, _Dest, _Al, StdValType(_First), tag);
    }

    /// <summary>
    /// Returns an empty non-scalar tag for overload choice.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag StdPtrCategory(Json.PathArgument* first, Json.PathArgument* dest)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// The tag parameter only selects this overload.
    /// </summary>
    internal static unsafe void StdDestroyRange(Json.PathArgument* _First, Json.PathArgument* _Last, std.pn* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        // Same loop for 36-byte path arguments.
        while (_First != _Last)
        {
            AllocatorDestroyValue(_Al, _First);
            _First = (Json.PathArgument*)((int)_First + 36);
        }
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe std.ov* StdForward(std.ov* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// On an empty range nothing is assigned and _Dest comes back unchanged.
    /// </summary>
    internal static unsafe std.basic_string* StdMoveRange(std.basic_string* _First, std.basic_string* _Last, std.basic_string* _Dest, std._Nonscalar_ptr_iterator_tag tag)
    {
        // Copy-assigns element by element and returns the end of the written destination range.
        while (_First != _Last)
        {
            // StdMove returns _First unchanged, so StringMoveAssign hands ibp the same source
            // pointer.
            StringMoveAssign(_Dest, StdMove(_First));
            _Dest = (std.basic_string*)((int)_Dest + 28);
            _First = (std.basic_string*)((int)_First + 28);
        }
        // Callers use the returned pointer as the new end of the written range.
        return _Dest;
    }

    /// <summary>
    /// Delegates pair construction to hdj with the source forwarded unchanged.
    /// </summary>
    internal static unsafe void AllocatorConstructValue(std.ps* _Alval, std.pa* _Pdest, std.pa* _Src)
    {
        hdj(_Alval, _Pdest, StdForward(_Src));
    }

    internal static unsafe void StdDestroy(std.pa* _Ptr)
    {
        // Passing 0 destroys the pair in place without freeing its storage.
        PairDeletingDestructor(_Ptr, 0u);
    }

    /// <summary>
    /// Like the other iterator/bool PairConstruct, but goes through hdl, with the bool passed
    /// through hdk, which returns it unchanged.
    /// </summary>
    internal static unsafe std.qd* hcu(std.qd* self, std.ov* _Val1, bool* _Val2)
    {
        hdl((std.qe*)self, StdForward(_Val1), hdk(_Val2));
        return self;
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe std.ov* StdMove(std.ov* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe bool* StdMove(bool* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Runs the pair's destructor first, then frees the storage only when bit 1 of flags is set;
    /// self is returned either way.
    /// </summary>
    internal static unsafe void* PairDeletingDestructor(std.pa* self, uint flags)
    {
        PairDestroy(self);
        // Only the lowest bit decides freeing; other bits have no effect here.
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }
        return (void*)self;
    }

    /// <summary>
    /// Returns null; only the pointer type matters, for overload choice.
    /// </summary>
    internal static unsafe std.basic_string* StdValType(std.basic_string* ptr)
    {
        return null;
    }

    /// <summary>
    /// Passes through to AllocatorDestroy, which destroys in place.
    /// </summary>
    internal static unsafe void AllocatorDestroyValue(std.pj* _Alval, std.basic_string* _Pdest)
    {
        AllocatorDestroy(_Alval, _Pdest);
    }

    /// <summary>
    /// Returns null; used only to pick an overload.
    /// </summary>
    internal static unsafe Json.PathArgument** StdValType(Json.PathArgument** ptr)
    {
        return null;
    }

    /// <summary>
    /// The allocator, category and tag are unused; an empty range gives count 0, moves no bytes and
    /// returns _Dest.
    /// </summary>
    internal static unsafe Json.PathArgument** StdUninitializedMove(Json.PathArgument** _First, Json.PathArgument** _Last, Json.PathArgument** _Dest, std.pl* allocator, Json.PathArgument** category, std._Scalar_ptr_iterator_tag tag)
    {
        // The count is in elements of 4 bytes; for 3 pointers 12 bytes are moved and the result is
        // _Dest plus 3.
        uint count = (uint)((((int)_Last) - ((int)_First)) >> 2);
        // memmove allows the source and destination ranges to overlap.
        return (Json.PathArgument**)(((int)memmove((void*)_Dest, (void*)_First, count * 4u)) + (int)(count * 4u));
    }

    /// <summary>
    /// Returns null; used only to pick an overload.
    /// </summary>
    internal static unsafe Json.PathArgument* StdValType(Json.PathArgument* ptr)
    {
        return null;
    }

    /// <summary>
    /// Passes through to AllocatorDestroy, which destroys in place.
    /// </summary>
    internal static unsafe void AllocatorDestroyValue(std.pn* _Alval, Json.PathArgument* _Pdest)
    {
        AllocatorDestroy(_Alval, _Pdest);
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe bool* hdk(bool* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The allocator is ignored; the string is destroyed in place.
    /// </summary>
    internal static unsafe void AllocatorDestroy(std.pj* allocator, std.basic_string* _Ptr)
    {
        StdDestroy(_Ptr);
    }

    /// <summary>
    /// The allocator is ignored; the path argument is destroyed in place.
    /// </summary>
    internal static unsafe void AllocatorDestroy(std.pn* allocator, Json.PathArgument* _Ptr)
    {
        StdDestroy(_Ptr);
    }

    /// <summary>
    /// Copies the node word of self into a new iterator through gzd; IteratorGetContainer returns
    /// null, so no container is attached.
    /// </summary>
    internal static unsafe std.oy* hdo(std.ou* self, std.oy* result)
    {
        gzd(result, *(int*)self, (std.pz*)IteratorGetContainer((std._Iterator_base0*)self));
        return result;
    }

    /// <summary>
    /// gxp turns the node word into the pair stored in that node.
    /// </summary>
    internal static unsafe std.pa* TreeIteratorDereference(std.oy* self)
    {
        return gxp(*(int*)self);
    }

    /// <summary>
    /// Two iterators are equal exactly when their node words match; their containers are not
    /// compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TreeIteratorEqual(std.oy* self, std.oy* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Negation of TreeIteratorEqual.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TreeIteratorNotEqual(std.oy* self, std.oy* _Right)
    {
        return !TreeIteratorEqual(self, _Right);
    }

    /// <summary>
    /// Orders pairs by key first, then by Value at offset 8: with keys a and b, (a, 1) &lt; (b, 0)
    /// when a &lt; b, and when neither key is less than the other the Values decide through gsj.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PairLess(std.pa* _Left, std.pa* _Right)
    {
        return JsonValueCZStringLess((Json.Value.CZString*)_Left, (Json.Value.CZString*)_Right)
            || (!JsonValueCZStringLess((Json.Value.CZString*)_Right, (Json.Value.CZString*)_Left)
                && gsj((Json.Value*)(((int)_Left) + 8), (Json.Value*)(((int)_Right) + 8)));
    }

    /// <summary>
    /// Equal only when the keys match and, checked only then, the Values at offset 8 match through
    /// gsn.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PairEqual(std.pa* _Left, std.pa* _Right)
    {
        return JsonValueCZStringEqual((Json.Value.CZString*)_Left, (Json.Value.CZString*)_Right)
            && gsn((Json.Value*)(((int)_Left) + 8), (Json.Value*)(((int)_Right) + 8));
    }

    /// <summary>
    /// Copy-builds the pair from the key at offset 0 and the Value at offset 8 of _Right, through
    /// hdz.
    /// </summary>
    internal static unsafe std.pa* PairConstruct(std.pa* self, std.pa* _Right)
    {
        hdz((std.pc*)self, (Json.Value.CZString*)_Right, (Json.Value*)(((int)_Right) + 8));
        return self;
    }

    internal static unsafe void StdDestroy(std.basic_string* _Ptr)
    {
        // Passing 0 destroys in place; the storage belongs to the container.
        StringDeletingDestructor(_Ptr, 0u);
    }

    /// <summary>
    /// Passing 0 destroys the path argument in place without freeing its storage.
    /// </summary>
    internal static unsafe void StdDestroy(Json.PathArgument* _Ptr)
    {
        JsonPathArgumentDeletingDestructor(_Ptr, 0u);
    }

    /// <summary>
    /// fjc releases the string's own contents first; the object itself is freed only when bit 1 of
    /// flags is set.
    /// </summary>
    internal static unsafe void* StringDeletingDestructor(std.basic_string* self, uint flags)
    {
        fjc(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }
        return (void*)self;
    }

    /// <summary>
    /// Same pattern: destroy the path argument, then free it only when bit 1 of flags is set.
    /// </summary>
    internal static unsafe void* JsonPathArgumentDeletingDestructor(Json.PathArgument* self, uint flags)
    {
        JsonPathArgumentDestroy(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }
        return (void*)self;
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe Json.Value.CZString* StdMove(Json.Value.CZString* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe Json.Value* StdMove(Json.Value* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Always returns null, so iterators built through hdo carry no container.
    /// </summary>
    internal static unsafe std._Container_base0* IteratorGetContainer(std._Iterator_base0* self)
    {
        return null;
    }

    /// <summary>
    /// Delegates the assignment to ibp and returns what ibp returns.
    /// </summary>
    internal static unsafe std.basic_string* StringMoveAssign(std.basic_string* self, std.basic_string* _Right)
    {
        return ibp(self, StdForward(_Right));
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe int* StdMove(int* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// sbyte is signed, so bytes from 0x80 up are negative and never count; the range is 1 to 31,
    /// so a line feed (10) counts, while a space (32) and the terminator (0) do not.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool JsonIsControlCharacter(sbyte ch)
    {
        return ch > 0 && ch <= 31;
    }

    /// <summary>
    /// Scans up to the terminating zero and stops at the first control character; an empty string
    /// yields false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonContainsControlCharacter(sbyte* str)
    {
        // The loop test reads the current byte, so the terminator itself is never checked as a
        // control character.
        while ((*str) != 0)
        {
            sbyte ch = *str;
            str = (sbyte*)(((int)str) + 1);
            if (JsonIsControlCharacter(ch))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Applies hgb and then huj to the member at offset 80, in that order.
    /// </summary>
    internal static unsafe void hen(std.qs* self)
    {
        hgb((std.qs*)(((int)self) + 80));
        huj((std.bp*)(((int)self) + 80));
    }

    /// <summary>
    /// Only sets the byte at offset 32 to 1; nothing here clears it again.
    /// </summary>
    internal static unsafe void JsonFastWriterEnableYamlCompatibility(Json.FastWriter* self)
    {
        *((sbyte*)(((int)self) + 32)) = (sbyte)((byte)1);
    }

    /// <summary>
    /// Uses the child-value vector at offset 4, the right margin at offset 76 and the measuring
    /// flag at offset 84; for example, with a margin of 74, an array of 25 children gives 75 and is
    /// multi-line at once.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonStyledWriterIsMultilineArray(Json.StyledWriter* self, Json.Value* value)
    {
        // gsw gives the child count, which is also used below to test whether a nested container
        // is non-empty.
        int size = (int)gsw(value);
        // The array is multi-line at once when three times the child count reaches the right
        // margin stored at offset 76.
        bool isMultiLine = size * 3 >= *((int*)(((int)self) + 76));
        // gyg is applied to the child-value vector before any child is measured.
        gyg((std.pd*)(((int)self) + 4));
        for (int index = 0; index < size && !isMultiLine; index++)
        {
            // ibr fetches the child at the given index.
            Json.Value* child = ibr(value, (uint)index);
            // A non-empty array or object child also forces multi-line output.
            isMultiLine = isMultiLine || ((JsonValueIsArray(child) || JsonValueIsObject(child)) && gsw(child) > 0u);
        }
        if (!isMultiLine)
        {
            // gul prepares the child-value vector for size entries before the children are
            // rendered.
            gul((std.pd*)(((int)self) + 4), (uint)size);
            *((sbyte*)(((int)self) + 84)) = (sbyte)((byte)1);
            // This is the fixed cost of separators and brackets; for 3 children it is (3 - 1) * 2
            // + 4 = 8, and the measure of each rendered child is added to it.
            int lineLength = ((size - 1) << 1) + 4;
            for (int index = 0; index < size; index++)
            {
                // With the flag at 84 set, JsonStyledWriterPushValue appends rendered text to the
                // child-value vector instead of the document.
                hex(self, ibr(value, (uint)index));
                // frp gives a string's length, as JsonStyledWriterWriteIndent also uses it, so the
                // length of the child's rendered text is added.
                lineLength += (int)frp(VectorElementAt((std.pd*)(((int)self) + 4), (uint)index));
                // A child with a comment before or after it also forces multi-line output.
                isMultiLine = isMultiLine || JsonStyledWriterHasCommentForValue(self, ibr(value, (uint)index));
            }
            *((sbyte*)(((int)self) + 84)) = 0;
            // A single-line candidate becomes multi-line when its total length reaches the margin.
            isMultiLine = isMultiLine || lineLength >= *((int*)(((int)self) + 76));
        }
        // An empty array gives 0 >= margin, false for a positive margin, and a fixed cost of 2, so
        // it stays on one line unless the margin is 2 or less.
        return isMultiLine;
    }

    internal static unsafe void JsonStyledWriterPushValue(Json.StyledWriter* self, std.basic_string* value)
    {
        // Sends text to the child vector while a single-line layout is being measured, and to the
        // document otherwise.
        if (*((sbyte*)(((int)self) + 84)) != 0)
        {
            ibu((std.pd*)(((int)self) + 4), value);
        }
        else
        {
            StringAppend((std.basic_string*)(((int)self) + 20), value);
        }
    }

    /// <summary>
    /// Unlike the stream writer, this version may skip the break or the whole indent depending on
    /// the document's last character.
    /// </summary>
    internal static unsafe void JsonStyledWriterWriteIndent(Json.StyledWriter* self)
    {
        std.basic_string* document = (std.basic_string*)(((int)self) + 20);
        // With an empty document the indent is written with no line break before it.
        if (!StringEmpty(document))
        {
            sbyte last = *StringElementAt(document, frp(document) - 1u);
            // A trailing space means the text already continues on this line, so no break and no
            // indent are added.
            if (last == 0x20)
            {
                return;
            }
            // A break is added only when the last character is not already one, so a break is
            // never doubled.
            if (last != 10)
            {
                StringAppend(document, (sbyte)10);
            }
        }
        // The current indent string at offset 0x30 is appended after any break added above.
        StringAppend(document, (std.basic_string*)(((int)self) + 0x30));
    }

    /// <summary>
    /// The value is appended straight to the document, not through JsonStyledWriterPushValue, so
    /// the measuring flag does not redirect it.
    /// </summary>
    internal static unsafe void JsonStyledWriterWriteWithIndent(Json.StyledWriter* self, std.basic_string* value)
    {
        JsonStyledWriterWriteIndent(self);
        StringAppend((std.basic_string*)(((int)self) + 20), value);
    }

    /// <summary>
    /// True when any of the three placements has a comment; later checks are skipped once one is
    /// found.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonStyledWriterHasCommentForValue(Json.StyledWriter* self, Json.Value* value)
    {
        return gtw(value, Json.CommentPlacement.commentBefore)
            || gtw(value, Json.CommentPlacement.commentAfterOnSameLine)
            || gtw(value, Json.CommentPlacement.commentAfter);
    }

    /// <summary>
    /// Same algorithm as the StyledWriter version, but the child-value vector is at offset 0, the
    /// right margin at 0x30, the measuring flag at 80, and children are rendered through hfl.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonStyledStreamWriterIsMultilineArray(Json.StyledStreamWriter* self, Json.Value* value)
    {
        int size = (int)gsw(value);
        bool isMultiLine = size * 3 >= *((int*)(((int)self) + 0x30));
        // gyg is applied to the child-value vector at offset 0 before measuring.
        gyg((std.pd*)self);
        for (int index = 0; index < size && !isMultiLine; index++)
        {
            Json.Value* child = ibr(value, (uint)index);
            isMultiLine = isMultiLine || ((JsonValueIsArray(child) || JsonValueIsObject(child)) && gsw(child) > 0u);
        }
        if (!isMultiLine)
        {
            // gul prepares the vector for size entries, then the flag at 80 redirects output while
            // children render.
            gul((std.pd*)self, (uint)size);
            *((sbyte*)(((int)self) + 80)) = (sbyte)((byte)1);
            int lineLength = ((size - 1) << 1) + 4;
            for (int index = 0; index < size; index++)
            {
                // While the flag is set, JsonStyledStreamWriterPushValue stores rendered text in
                // the vector, and its length is summed on the next line.
                hfl(self, ibr(value, (uint)index));
                lineLength += (int)frp(VectorElementAt((std.pd*)self, (uint)index));
                isMultiLine = isMultiLine || JsonStyledStreamWriterHasCommentForValue(self, ibr(value, (uint)index));
            }
            *((sbyte*)(((int)self) + 80)) = 0;
            isMultiLine = isMultiLine || lineLength >= *((int*)(((int)self) + 0x30));
        }
        return isMultiLine;
    }

    /// <summary>
    /// The stream is held as an int at offset 0x10 and passed to fuu.
    /// </summary>
    internal static unsafe void JsonStyledStreamWriterPushValue(Json.StyledStreamWriter* self, std.basic_string* value)
    {
        // Same rule, with the stream at offset 0x10 as the normal target.
        if (*((sbyte*)(((int)self) + 80)) != 0)
        {
            ibu((std.pd*)self, value);
        }
        else
        {
            fuu(*((int*)(((int)self) + 0x10)), value);
        }
    }

    /// <summary>
    /// Unlike the StyledWriter version, this always writes a break, whatever was written last.
    /// </summary>
    internal static unsafe void JsonStyledStreamWriterWriteIndent(Json.StyledStreamWriter* self)
    {
        // Writes a line break and then the current indent string at offset 0x14.
        fuu(OstreamInsertChar(*((int*)(((int)self) + 0x10)), (sbyte)10), (std.basic_string*)(((int)self) + 0x14));
    }

    /// <summary>
    /// Indent first, then the value goes straight to the stream, bypassing the measuring flag.
    /// </summary>
    internal static unsafe void JsonStyledStreamWriterWriteWithIndent(Json.StyledStreamWriter* self, std.basic_string* value)
    {
        JsonStyledStreamWriterWriteIndent(self);
        fuu(*((int*)(((int)self) + 0x10)), value);
    }

    /// <summary>
    /// Offset 0x34 holds the unit that is appended.
    /// </summary>
    internal static unsafe void JsonStyledStreamWriterIndent(Json.StyledStreamWriter* self)
    {
        // Adds one indent unit to the current indent string, deepening nesting by one level.
        StringAppend((std.basic_string*)(((int)self) + 0x14), (std.basic_string*)(((int)self) + 0x34));
    }

    /// <summary>
    /// True when any of the three comment placements is present on the value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonStyledStreamWriterHasCommentForValue(Json.StyledStreamWriter* self, Json.Value* value)
    {
        return gtw(value, Json.CommentPlacement.commentBefore)
            || gtw(value, Json.CommentPlacement.commentAfterOnSameLine)
            || gtw(value, Json.CommentPlacement.commentAfter);
    }

    /// <summary>
    /// Reads begin at offset 0 and end at offset 4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool VectorEmpty(std.pd* self)
    {
        // The vector is empty when its begin and end pointers match.
        return (*((int*)self)) == (*((int*)(((int)self) + 4)));
    }

    /// <summary>
    /// For example, _Pos 2 gives begin + 56.
    /// </summary>
    internal static unsafe std.basic_string* VectorElementAt(std.pd* self, uint _Pos)
    {
        // The position is not range-checked; elements are 28 bytes apart.
        return (std.basic_string*)((*((int*)self)) + ((int)(_Pos * 28u)));
    }

    /// <summary>
    /// Appends a copy of _Val as a new 28-byte element, growing through gwb when full, and moves
    /// the end pointer at offset 4 forward only after the element is built.
    /// </summary>
    internal static unsafe void ibu(std.pd* self, std.basic_string* _Val)
    {
        // This branch runs when _Val does not point into this vector, so it is copied straight
        // from _Val after any growth.
        if (!gwa(self, hgt(_Val)))
        {
            // When the end pointer equals the capacity pointer the vector is full, so room for one
            // more 28-byte element is made before the copy.
            if ((*((int*)(((int)self) + 4))) == (*((int*)(((int)self) + 8))))
            {
                gwb(self, 1u);
            }
            // gwe is called on the empty range at the current end, before the new element is built
            // there.
            gwe(self, *((int*)(((int)self) + 4)), *((int*)(((int)self) + 4)));
            // hgv builds the new string at the old end from _Val, through AllocatorConstruct and
            // hha.
            hgv((std.pj*)(((int)self) + 12), (std.basic_string*)(*((int*)(((int)self) + 4))), _Val);
            *((int*)(((int)self) + 4)) = (*((int*)(((int)self) + 4))) + 28;
        }
        else
        {
            // The index is taken before any growth because growing may move the storage and leave
            // _Val dangling; the copy is then made from the element at that index, for example
            // _Val at begin + 56 gives index 2.
            uint index = (uint)((((int)hgt(_Val)) - (*((int*)self))) / 0x1c);
            if ((*((int*)(((int)self) + 4))) == (*((int*)(((int)self) + 8))))
            {
                gwb(self, 1u);
            }
            gwe(self, *((int*)(((int)self) + 4)), *((int*)(((int)self) + 4)));
            // hgu copies from the element at the saved index, which is valid in the possibly moved
            // storage, through hgy.
            hgu((std.pj*)(((int)self) + 12), (std.basic_string*)(*((int*)(((int)self) + 4))), (std.basic_string*)((*((int*)self)) + ((int)(index * 28u))));
            *((int*)(((int)self) + 4)) = (*((int*)(((int)self) + 4))) + 28;
        }
    }

    /// <summary>
    /// Returns the character at the read position without moving it, or the dxp value when nothing
    /// can be read; the state word is at 0x40 and the high-water mark at 60.
    /// </summary>
    internal static unsafe int StringbufUnderflow(std.ri* self)
    {
        int result;
        // With no read position there is no get area at all.
        if (htv((std.bo*)self) == null)
        {
            result = dxp();
        }
        else if (htv((std.bo*)self) < hsz((std.bo*)self))
        {
            // Characters remain before the end of the get area, so the next one is returned.
            result = fko(htv((std.bo*)self));
        }
        else if (((*((int*)(((int)self) + 0x40))) & 4) != 0
            || htw((std.bo*)self) == null
            || (htw((std.bo*)self) <= htv((std.bo*)self) && (sbyte*)(*((int*)(((int)self) + 60))) <= htv((std.bo*)self)))
        {
            // Bit 4 is set when the mode lacked input (see StringbufGetState); otherwise reading
            // fails when nothing has been written past the read position.
            result = dxp();
        }
        else
        {
            // The high-water mark at offset 60 is moved up to the put pointer, so characters
            // written since the last read become readable.
            if ((sbyte*)(*((int*)(((int)self) + 60))) < htw((std.bo*)self))
            {
                *((int*)(((int)self) + 60)) = (int)htw((std.bo*)self);
            }
            // The get area is widened to end at the high-water mark while the read position is
            // kept.
            hth((std.bo*)self, hsy((std.bo*)self), htv((std.bo*)self), (sbyte*)(*((int*)(((int)self) + 60))));
            // After widening, the character at the unchanged read position is returned.
            result = fko(htv((std.bo*)self));
        }
        return result;
    }

    /// <summary>
    /// Safe to call twice in a row: the second call finds bit 1 cleared and only resets the
    /// pointers again.
    /// </summary>
    internal static unsafe void StringbufTidy(std.ri* self)
    {
        // Bit 1 of the state means this object allocated the buffer, so only then is it handed
        // back to the allocator at offset 0x44.
        if (((*((int*)(((int)self) + 0x40))) & 1) != 0)
        {
            sbyte* end;
            // With a put area the buffer end is taken from it; otherwise the end of the get area
            // is used.
            if (htw((std.bo*)self) != null)
            {
                end = hta((std.bo*)self);
            }
            else
            {
                end = hsz((std.bo*)self);
            }
            // The byte count is the end chosen above minus the buffer start, and the allocator at
            // 0x44 receives both.
            fjm((std.allocator_char*)(((int)self) + 0x44), hsy((std.bo*)self), (uint)(end - hsy((std.bo*)self)));
        }
        // All areas and the high-water mark are reset and bit 1 is cleared (& -2), so a second
        // call frees nothing.
        hth((std.bo*)self, null, null, null);
        // The put area is cleared with two nulls, unlike the three-pointer form used by
        // StringbufInit.
        hwe((std.bo*)self, null, null);
        *((int*)(((int)self) + 60)) = 0;
        *((int*)(((int)self) + 0x40)) = (*((int*)(((int)self) + 0x40))) & -2;
    }

    /// <summary>
    /// The state comes from StringbufGetState; the text is copied, so the caller keeps ownership of
    /// _Ptr.
    /// </summary>
    internal static unsafe void StringbufInit(std.ri* self, sbyte* _Ptr, uint _Count, int _State)
    {
        *((int*)(((int)self) + 60)) = 0;
        *((int*)(((int)self) + 0x40)) = _State;
        // The buffer is allocated only for non-empty input and when bits 2 and 4 are not both set;
        // otherwise the object stays with no areas.
        if ((_Count != 0) && (((*((int*)(((int)self) + 0x40))) & 6) != 6))
        {
            // fjj takes _Count characters from the allocator at 0x44, and fjl copies the input
            // into them.
            sbyte* buffer = fjj((std.allocator_char*)(((int)self) + 0x44), _Count);
            // The high-water mark on the next line is set to the end of the copied text, so
            // StringbufUnderflow can read up to it.
            fjl(buffer, _Ptr, _Count);
            *((int*)(((int)self) + 60)) = ((int)buffer) + ((int)_Count);
            // With bit 4 clear the whole copied text is readable from its start.
            if (((*((int*)(((int)self) + 0x40))) & 4) == 0)
            {
                hth((std.bo*)self, buffer, buffer, (sbyte*)(((int)buffer) + ((int)_Count)));
            }
            if (((*((int*)(((int)self) + 0x40))) & 2) == 0)
            {
                sbyte* next;
                // With bit 0x10 set writing starts after the copied text; otherwise it starts over
                // it.
                if (((*((int*)(((int)self) + 0x40))) & 0x10) != 0)
                {
                    next = (sbyte*)(((int)buffer) + ((int)_Count));
                }
                else
                {
                    next = buffer;
                }
                // The put area runs from the buffer start to the end of the copied text, with the
                // write position chosen above.
                hwe((std.bo*)self, buffer, next, (sbyte*)(((int)buffer) + ((int)_Count)));
                // A writable buffer with no get area still gets a get area starting at the buffer
                // with no read position.
                if (htv((std.bo*)self) == null)
                {
                    // Passing null as the read position leaves StringbufUnderflow to return dxp
                    // until data is written.
                    hth((std.bo*)self, buffer, null, buffer);
                }
            }
            *((int*)(((int)self) + 0x40)) = (*((int*)(((int)self) + 0x40))) | 1;
        }
    }

    /// <summary>
    /// Maps mode bits to state bits: a missing 1 sets 4, a missing 2 sets 2, 8 stays 8, and 4
    /// becomes 0x10; for example mode 3 gives 0, mode 1 gives 2, and mode 0xC gives 0x1E.
    /// </summary>
    internal static unsafe int StringbufGetState(std.ri* self, int _Mode)
    {
        int state = 0;
        if ((_Mode & 1) == 0)
        {
            state |= 4;
        }
        if ((_Mode & 2) == 0)
        {
            state |= 2;
        }
        if ((_Mode & 8) != 0)
        {
            state |= 8;
        }
        if ((_Mode & 4) != 0)
        {
            state |= 0x10;
        }
        return state;
    }

    /// <summary>
    /// Stores _Ch through hgw and returns self.
    /// </summary>
    internal static unsafe std.rk* hgq(std.rk* self, sbyte _Ch)
    {
        hgw(self, _Ch);
        return self;
    }

    /// <summary>
    /// Returns the pointer unchanged, so ibu's alias test and index computation use _Val's own
    /// address.
    /// </summary>
    internal static unsafe std.basic_string* hgt(std.basic_string* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Forwards the source, unchanged through hgx, to hgy.
    /// </summary>
    internal static unsafe void hgu(std.pj* _Alval, std.basic_string* _Pdest, std.basic_string* _Src)
    {
        hgy(_Alval, _Pdest, hgx(_Src));
    }

    /// <summary>
    /// Forwards the source, unchanged through hgz, to AllocatorConstruct.
    /// </summary>
    internal static unsafe void hgv(std.pj* _Alval, std.basic_string* _Pdest, std.basic_string* _Src)
    {
        AllocatorConstruct(_Alval, _Pdest, hgz(_Src));
    }

    /// <summary>
    /// The allocator is ignored; hha builds the string at _Ptr from _Val.
    /// </summary>
    internal static unsafe void AllocatorConstruct(std.pj* allocator, std.basic_string* _Ptr, std.basic_string* _Val)
    {
        hha(_Ptr, _Val);
    }

    /// <summary>
    /// Writes the character into the first byte of self.
    /// </summary>
    internal static unsafe std.rk* hgw(std.rk* self, sbyte _Ch)
    {
        *((sbyte*)self) = _Ch;
        return self;
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe std.basic_string* hgx(std.basic_string* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe std.basic_string* hgz(std.basic_string* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Compares the pointed-to values, not the pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CharTraitsEq(sbyte* _Left, sbyte* _Right)
    {
        // Only the first character of each pointer is compared.
        return (*_Left) == (*_Right);
    }

    /// <summary>
    /// Returns self without reading other, so this assignment changes nothing.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.rt* hhd(std.rt* self, std.rt* other)
    {
        return self;
    }
}
