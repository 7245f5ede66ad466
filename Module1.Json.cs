/*
 * Provides the low-level helpers behind a JSON value library and the string, vector and deque
 * containers it uses, and all of them work on raw pointers at fixed byte offsets. A Json.Value
 * keeps its payload in its first 8 bytes and a flag word at byte 8. The low byte of that word is
 * the value type and bit 8 is a separate flag. The type tests, constructors and swap all read or
 * write that word. The string insert and append routines clamp the requested count, grow the
 * buffer, move the bytes and only then store the new size. The pointer-element copy, fill and
 * destroy helpers pick their overload through an iterator tag and copy 4-byte pointers with
 * memmove.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// The element count is the uint at byte 16 of the string. Every call reads it fresh, so in
    /// StringInsert and fix it still gives the old length until fjs stores the new one.
    /// </summary>
    private static unsafe uint StringSize(std.basic_string* text)
    {
        return *(uint*)((byte*)text + 16);
    }

    /// <summary>
    /// Returns the int flag word at byte 8 of a Json.Value. Its low 8 bits hold the Json.ValueType
    /// and bit 8 (0x100) is a separate flag that JsonValueSwap moves along with the payload.
    /// </summary>
    private static unsafe int* ValueFlags(Json.Value* value)
    {
        return (int*)((byte*)value + 8);
    }

    /// <summary>
    /// The scalar tag from StdPtrCategory picks the memmove overload. The result points just past
    /// the last pointer written into _Dest.
    /// </summary>
    internal static unsafe Json.Reader.ErrorInfo** StdUninitializedCopy(Json.Reader.ErrorInfo** _First, Json.Reader.ErrorInfo** _Last, Json.Reader.ErrorInfo** _Dest, std.oi* _Al)
    {
        std._Scalar_ptr_iterator_tag tag = StdPtrCategory(_First, _Dest);
        return StdUninitializedCopy(_First, _Last, _Dest, _Al, tag);
    }

    /// <summary>
    /// The category comes from _First alone, passed twice. StdValType only supplies a typed null so
    /// that the right goy overload is chosen.
    /// </summary>
    internal static unsafe void StdUninitializedFillN(Json.Reader.ErrorInfo** _First, uint _Count, Json.Reader.ErrorInfo** _Pval, std.oi* _Al)
    {
        std._Scalar_ptr_iterator_tag tag = StdPtrCategory(_First, _First);
        goy(_First, _Count, _Pval, _Al, StdValType(_First), tag);
    }

    /// <summary>
    /// The tagged overload this forwards to is empty, so destroying a range of pointers leaves the
    /// objects they point to untouched.
    /// </summary>
    internal static unsafe void StdDestroyRange(Json.Reader.ErrorInfo** _First, Json.Reader.ErrorInfo** _Last, std.oi* _Al)
    {
        std._Scalar_ptr_iterator_tag tag = StdPtrCategory(_First, _Last);
        StdDestroyRange(_First, _Last, _Al, tag);
    }

    internal static unsafe void AllocatorDestroyValue(std.oi* _Alval, Json.Reader.ErrorInfo** _Pdest)
    {
        AllocatorDestroy(_Alval, _Pdest);
    }

    /// <summary>
    /// Returns self unchanged and reads nothing from other; the two overloads below behave the same
    /// way.
    /// </summary>
    internal static unsafe std.oi* AllocatorCopyConstruct(std.oi* self, std.nr* other)
    {
        return self;
    }

    internal static unsafe std.dy* AllocatorCopyConstruct(std.dy* self, std.nr* other)
    {
        return self;
    }

    /// <summary>
    /// Same path as the ErrorInfo** copy above, for arrays of Json.Value** routed through the
    /// std.oh tag overload.
    /// </summary>
    internal static unsafe Json.Value*** StdUninitializedCopy(Json.Value*** _First, Json.Value*** _Last, Json.Value*** _Dest, std.oh* _Al)
    {
        std._Scalar_ptr_iterator_tag tag = StdPtrCategory(_First, _Dest);
        return StdUninitializedCopy(_First, _Last, _Dest, _Al, tag);
    }

    internal static unsafe void StdUninitializedFillN(Json.Value*** _First, uint _Count, Json.Value*** _Pval, std.oh* _Al)
    {
        std._Scalar_ptr_iterator_tag tag = StdPtrCategory(_First, _First);
        gpc(_First, _Count, _Pval, _Al, StdValType(_First), tag);
    }

    internal static unsafe void StdDestroyRange(Json.Value*** _First, Json.Value*** _Last, std.oh* _Al)
    {
        std._Scalar_ptr_iterator_tag tag = StdPtrCategory(_First, _Last);
        StdDestroyRange(_First, _Last, _Al, tag);
    }

    internal static unsafe std.oh* AllocatorCopyConstruct(std.oh* self, std.ob* other)
    {
        return self;
    }

    internal static unsafe void AllocatorDestroyValue(std.nr* _Alval, Json.Reader.ErrorInfo* _Pdest)
    {
        AllocatorDestroy(_Alval, _Pdest);
    }

    /// <summary>
    /// Forwards to the count overload with dxg(_Ptr) as the length, so the whole text at _Ptr is
    /// inserted at _Off.
    /// </summary>
    internal static unsafe std.basic_string* StringInsert(std.basic_string* self, uint _Off, sbyte* _Ptr)
    {
        return StringInsert(self, _Off, _Ptr, dxg(_Ptr));
    }

    internal static unsafe void AllocatorDestroy(std.ob* self, Json.Value** _Ptr)
    {
        StdDestroy(_Ptr);
    }

    internal static unsafe void AllocatorDestroy(std.oh* self, Json.Value*** _Ptr)
    {
        StdDestroy(_Ptr);
    }

    /// <summary>
    /// Construction is delegated entirely to gpf; the allocator argument is not used.
    /// </summary>
    internal static unsafe void AllocatorConstruct(std.nr* self, Json.Reader.ErrorInfo* _Ptr, Json.Reader.ErrorInfo* _Val)
    {
        gpf(_Ptr, _Val);
    }

    internal static unsafe void AllocatorDestroy(std.nr* self, Json.Reader.ErrorInfo* _Ptr)
    {
        StdDestroy(_Ptr);
    }

    internal static unsafe void AllocatorDestroy(std.oi* self, Json.Reader.ErrorInfo** _Ptr)
    {
        StdDestroy(_Ptr);
    }

    /// <summary>
    /// Inserts up to _Count characters of _Right, starting at _Roff, into self at _Off. It handles
    /// the case where _Right is self.
    /// </summary>
    internal static unsafe std.basic_string* StringInsert(std.basic_string* self, uint _Off, std.basic_string* _Right, uint _Roff, uint _Count)
    {
        // _Off may equal the current size, which inserts at the end, and _Roff may equal
        // fiy(_Right). Anything larger goes to fir.
        if (StringSize(self) < _Off || fiy(_Right) < _Roff)
        {
            fir(self);
        }
        // The count is cut to what _Right holds after _Roff. For example, a length of 10 with
        // _Roff 7 and _Count 5 leaves a count of 3.
        uint available = fiy(_Right) - _Roff;
        if (available < _Count)
        {
            _Count = available;
        }
        // If adding _Count would reach uint.MaxValue, fjf is called before any buffer is touched.
        if (uint.MaxValue - StringSize(self) <= _Count)
        {
            fjf(self);
        }
        // A count of zero, including one clamped to zero, returns self without calling fjo or
        // moving anything.
        if (0u < _Count)
        {
            uint newSize = StringSize(self) + _Count;
            // Bytes are moved only when fjo returns true. On false the string keeps its old
            // contents and size.
            if (fjo(self, newSize, false))
            {
                // The tail from _Off is shifted _Count bytes to the right first, which opens the
                // gap. The copy below must come after this step.
                fis(fjr(self) + _Off + _Count, fjr(self) + _Off, StringSize(self) - _Off);
                // When inserting a string into itself, the shift above may already have moved the
                // source bytes, so their new position must be worked out.
                if (self == _Right)
                {
                    uint source;
                    // Take "abcdef" with _Off 1, _Roff 3 and _Count 2. The "de" that sat at 3 now
                    // sits at 5, so the source becomes 3 + 2.
                    if (_Off < _Roff)
                    {
                        source = _Roff + _Count;
                    }
                    else
                    {
                        source = _Roff;
                    }
                    fis(fjr(self) + _Off, fjr(self) + source, _Count);
                }
                else
                {
                    // A separate source is not affected by the shift and is read directly at _Roff
                    // through iay.
                    fjl(fjr(self) + _Off, iay(_Right) + _Roff, _Count);
                }
                // The size is stored last, so every StringSize call above still sees the old
                // length.
                fjs(self, newSize);
            }
        }
        return self;
    }

    internal static unsafe std.hm* StdForward(std.hm* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.basic_string* StdMove(std.basic_string* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The typed null carries no data and only selects an overload; the other StdValType overloads
    /// work the same way.
    /// </summary>
    internal static unsafe Json.Reader.ErrorInfo* StdValType(Json.Reader.ErrorInfo* self)
    {
        return null;
    }

    /// <summary>
    /// Tag structs hold nothing, so a default value is enough to steer overload resolution.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag StdPtrCategory(Json.Reader.ErrorInfo* first, Json.Reader.ErrorInfo* second)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    internal static unsafe Json.Reader.ErrorInfo* got(Json.Reader.ErrorInfo* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag StdPtrCategory(std.nv* first, std.nv* second)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Pointer-to-pointer elements get the scalar tag, which sends copies to the memmove overloads
    /// and makes destroy steps empty.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag StdPtrCategory(Json.Reader.ErrorInfo** first, Json.Reader.ErrorInfo** second)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    internal static unsafe Json.Reader.ErrorInfo** StdUninitializedCopy(Json.Reader.ErrorInfo** _First, Json.Reader.ErrorInfo** _Last, Json.Reader.ErrorInfo** _Dest, std.oi* allocator, std._Scalar_ptr_iterator_tag tag)
    {
        // Pointers are counted as 4 bytes each. Three elements move 12 bytes, and the method
        // returns _Dest + 3.
        uint count = (uint)(_Last - _First);
        return (Json.Reader.ErrorInfo**)((byte*)memmove(_Dest, _First, count * 4u) + count * 4u);
    }

    internal static unsafe Json.Reader.ErrorInfo** StdValType(Json.Reader.ErrorInfo** self)
    {
        return null;
    }

    /// <summary>
    /// Pointer elements need no destruction, so this does nothing.
    /// </summary>
    internal static unsafe void StdDestroyRange(Json.Reader.ErrorInfo** _First, Json.Reader.ErrorInfo** _Last, std.oi* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    internal static unsafe std._Scalar_ptr_iterator_tag StdPtrCategory(Json.Value*** first, Json.Value*** second)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Same arithmetic as the ErrorInfo** overload: count times 4 bytes, with _Dest plus count
    /// returned.
    /// </summary>
    internal static unsafe Json.Value*** StdUninitializedCopy(Json.Value*** _First, Json.Value*** _Last, Json.Value*** _Dest, std.oh* allocator, std._Scalar_ptr_iterator_tag tag)
    {
        uint count = (uint)(_Last - _First);
        return (Json.Value***)((byte*)memmove(_Dest, _First, count * 4u) + count * 4u);
    }

    internal static unsafe Json.Value*** StdValType(Json.Value*** self)
    {
        return null;
    }

    internal static unsafe void StdDestroyRange(Json.Value*** _First, Json.Value*** _Last, std.oh* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    internal static unsafe void StdDestroy(Json.Value** _Ptr)
    {
    }

    internal static unsafe void StdDestroy(Json.Value*** _Ptr)
    {
    }

    /// <summary>
    /// A flags value of 0 runs the destructor body without freeing the storage, which stays with
    /// its owner.
    /// </summary>
    internal static unsafe void StdDestroy(Json.Reader.ErrorInfo* _Ptr)
    {
        JsonErrorInfoDeletingDestructor(_Ptr, 0u);
    }

    internal static unsafe void StdDestroy(Json.Reader.ErrorInfo** _Ptr)
    {
    }

    /// <summary>
    /// Always runs JsonErrorInfoDestroy. Frees the object only when bit 0 of flags is set, yet
    /// returns the pointer either way, so with that bit the result must not be used.
    /// </summary>
    internal static unsafe void* JsonErrorInfoDeletingDestructor(Json.Reader.ErrorInfo* self, uint flags)
    {
        JsonErrorInfoDestroy(self);
        if ((flags & 1u) != 0u)
        {
            @delete(self);
        }
        return self;
    }

    /// <summary>
    /// The nv iterator is reinterpreted as an nn, and gla performs the dereference.
    /// </summary>
    internal static unsafe Json.Reader.ErrorInfo* DequeIteratorDereference(std.nv* self)
    {
        return gla((std.nn*)self);
    }

    /// <summary>
    /// Increment and decrement reuse the nn overloads and return the same iterator, so calls can be
    /// chained.
    /// </summary>
    internal static unsafe std.nv* DequeIteratorIncrement(std.nv* self)
    {
        DequeIteratorIncrement((std.nn*)self);
        return self;
    }

    internal static unsafe std.nv* DequeIteratorDecrement(std.nv* self)
    {
        DequeIteratorDecrement((std.nn*)self);
        return self;
    }

    /// <summary>
    /// Steps back by subtracting one from the int at byte 8; no other field of the iterator
    /// changes.
    /// </summary>
    internal static unsafe std.nn* DequeIteratorDecrement(std.nn* self)
    {
        *(int*)((byte*)self + 8) -= 1;
        return self;
    }

    internal static unsafe void gpo(std.nr* _Alval, Json.Reader.ErrorInfo* _Pdest, Json.Reader.ErrorInfo* _Src)
    {
        // StdMove returns _Src unchanged, so ibn receives the same pointer.
        ibn(_Alval, _Pdest, StdMove(_Src));
    }

    internal static unsafe Json.Reader.ErrorInfo* StdForward(Json.Reader.ErrorInfo* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes the same pointer value into _Count consecutive slots. With _Count 3 it fills _Dest[0]
    /// to _Dest[2], and a count of 0 writes nothing.
    /// </summary>
    internal static unsafe void StdFillN(Json.Reader.ErrorInfo** _Dest, uint _Count, Json.Reader.ErrorInfo** _Val)
    {
        while (0u < _Count)
        {
            *_Dest = *_Val;
            _Count--;
            _Dest++;
        }
    }

    internal static unsafe void StdFillN(Json.Value*** _Dest, uint _Count, Json.Value*** _Val)
    {
        while (0u < _Count)
        {
            *_Dest = *_Val;
            _Count--;
            _Dest++;
        }
    }

    internal static unsafe Json.Reader.ErrorInfo* StdMove(Json.Reader.ErrorInfo* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void IstreamSentryDestroy(std.hm.sentry* self)
    {
        // Cleanup is delegated to gpw on the sentry's base part.
        gpw((std.hm._Sentry_base*)self);
    }

    internal static unsafe std.basic_string* StringAppend(std.basic_string* self, sbyte _Ch)
    {
        // A single character is appended through fix with a count of 1.
        return fix(self, 1u, _Ch);
    }

    /// <summary>
    /// Appends part of _Right to the end of self. Only _Roff is range-checked, because the
    /// insertion point is always the current size.
    /// </summary>
    internal static unsafe std.basic_string* fix(std.basic_string* self, std.basic_string* _Right, uint _Roff, uint _Count)
    {
        if (fiy(_Right) < _Roff)
        {
            fir(self);
        }
        uint available = fiy(_Right) - _Roff;
        if (available < _Count)
        {
            _Count = available;
        }
        // The growth limit here is atq rather than the uint.MaxValue used in StringInsert.
        if (atq - StringSize(self) <= _Count)
        {
            fjf(self);
        }
        if (0u < _Count)
        {
            uint newSize = StringSize(self) + _Count;
            if (fjo(self, newSize, false))
            {
                // The copy targets the old end, StringSize(self), and fjs then records the longer
                // size.
                fjl(fjr(self) + StringSize(self), iay(_Right) + _Roff, _Count);
                fjs(self, newSize);
            }
        }
        return self;
    }

    internal static unsafe std.basic_string* fix(std.basic_string* self, std.basic_string* _Right)
    {
        // Passing atq as the count means the clamp at 327 cuts it to the rest of _Right whenever
        // atq is larger.
        return fix(self, _Right, 0u, atq);
    }

    internal static unsafe std.basic_string* StringAppend(std.basic_string* self, std.basic_string* _Right)
    {
        return fix(self, _Right);
    }

    internal static unsafe std.allocator_char* StdForward(std.allocator_char* _Arg)
    {
        return _Arg;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorEqual(std.allocator_char* self, std.allocator_char* other)
    {
        // Every pair of char allocators compares equal, so AllocatorNotEqual always returns false.
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorNotEqual(std.allocator_char* _Left, std.allocator_char* _Right)
    {
        return !AllocatorEqual(_Left, _Right);
    }

    internal static unsafe std.allocator_char* StringGetAllocator(std.basic_string* self, std.allocator_char* result)
    {
        // Builds result from the std.allocator_char stored 24 bytes into the string.
        eis(result, (std.allocator_char*)((byte*)self + 24));
        return result;
    }

    internal static unsafe std.basic_string* StringAssign(std.basic_string* self, std.basic_string* _Right)
    {
        // Like fix, this passes atq as the count and relies on the callee to limit it to the
        // length of _Right.
        return StringAssign(self, _Right, 0u, atq);
    }

    internal static unsafe std.basic_string* fyj(std.basic_string* self, std.basic_string* _Right)
    {
        return StringAssign(self, _Right);
    }

    internal static unsafe std.basic_string* StdForward(std.basic_string* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// _Off is not compared with StringSize, so callers must keep it inside the string.
    /// </summary>
    internal static unsafe sbyte* StringElementAt(std.basic_string* self, uint _Off)
    {
        return fjr(self) + _Off;
    }

    /// <summary>
    /// Only the pointer is stored and nothing is copied, so the text must stay valid for as long as
    /// the StaticString is used.
    /// </summary>
    internal static unsafe Json.StaticString* JsonStaticStringConstruct(Json.StaticString* self, sbyte* czstring)
    {
        *(sbyte**)self = czstring;
        return self;
    }

    internal static unsafe sbyte* JsonStaticStringToChars(Json.StaticString* self)
    {
        return *(sbyte**)self;
    }

    /// <summary>
    /// Returns the same stored pointer as JsonStaticStringToChars.
    /// </summary>
    internal static unsafe sbyte* JsonStaticStringCStr(Json.StaticString* self)
    {
        return *(sbyte**)self;
    }

    internal static unsafe void JsonPathArgumentDestroy(Json.PathArgument* self)
    {
        // The PathArgument is treated as a basic_string, so its string sits at byte 0.
        fjc((std.basic_string*)self);
    }

    /// <summary>
    /// A length of uint.MaxValue means the text is NUL-terminated and is measured with strlen. One
    /// extra byte is allocated for the terminator, so length 5 takes 6 bytes. The copy is released
    /// with JsonDefaultValueAllocatorReleaseStringValue.
    /// </summary>
    internal static unsafe sbyte* JsonDefaultValueAllocatorDuplicateStringValue(Json.DefaultValueAllocator* self, sbyte* value, uint length)
    {
        if (length == uint.MaxValue)
        {
            length = strlen(value);
        }
        // The terminator is written at copy[length], which uses the extra byte reserved above.
        sbyte* copy = (sbyte*)malloc(length + 1u);
        memcpy(copy, value, length);
        copy[length] = 0;
        return copy;
    }

    internal static unsafe void JsonDefaultValueAllocatorReleaseStringValue(Json.DefaultValueAllocator* self, sbyte* value)
    {
        // Passing null does nothing.
        if (value != null)
        {
            free(value);
        }
    }

    internal static unsafe Json.DummyValueAllocatorInitializer* JsonDummyValueAllocatorInitializerConstruct(Json.DummyValueAllocatorInitializer* self)
    {
        // gqu is called only for its side effects; self is returned untouched.
        gqu();
        return self;
    }

    /// <summary>
    /// After base setup, byte 4 is set to 1. JsonValueIteratorBaseIsEqual treats two iterators with
    /// that byte set as equal without comparing positions.
    /// </summary>
    internal static unsafe Json.ValueIteratorBase* JsonValueIteratorBaseConstruct(Json.ValueIteratorBase* self)
    {
        gvg((std.ov*)self);
        *((sbyte*)self + 4) = 1;
        return self;
    }

    internal static unsafe Json.Value* JsonValueIteratorBaseDeref(Json.ValueIteratorBase* self)
    {
        // The Json.Value sits 8 bytes past the node that gvi returns.
        return (Json.Value*)((byte*)gvi((std.ov*)self) + 8);
    }

    internal static unsafe void JsonValueIteratorBaseIncrement(Json.ValueIteratorBase* self)
    {
        gvj((std.ov*)self);
    }

    internal static unsafe void JsonValueIteratorBaseDecrement(Json.ValueIteratorBase* self)
    {
        gvk((std.ov*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueIteratorBaseIsEqual(Json.ValueIteratorBase* self, Json.ValueIteratorBase* other)
    {
        // Only self's byte 4 decides which rule applies. If self's byte is zero and other's is
        // set, the comparison still goes to gvo.
        if (*((byte*)self + 4) != 0)
        {
            return *((byte*)other + 4) != 0;
        }
        return gvo((std.ou*)self, (std.ou*)other);
    }

    internal static unsafe Json.ValueConstIterator* JsonValueConstIteratorConstruct(Json.ValueConstIterator* self)
    {
        JsonValueIteratorBaseConstruct((Json.ValueIteratorBase*)self);
        return self;
    }

    internal static unsafe Json.ValueConstIterator* JsonValueConstIteratorConstruct(Json.ValueConstIterator* self, std.ov* current)
    {
        JsonValueIteratorBaseConstruct((Json.ValueIteratorBase*)self, current);
        return self;
    }

    internal static unsafe Json.ValueConstIterator* JsonValueConstIteratorAssign(Json.ValueConstIterator* self, Json.ValueIteratorBase* other)
    {
        grg((Json.ValueIteratorBase*)self, other);
        return self;
    }

    internal static unsafe Json.ValueIterator* JsonValueIteratorConstruct(Json.ValueIterator* self)
    {
        JsonValueIteratorBaseConstruct((Json.ValueIteratorBase*)self);
        return self;
    }

    internal static unsafe Json.ValueIterator* JsonValueIteratorConstruct(Json.ValueIterator* self, std.ov* current)
    {
        JsonValueIteratorBaseConstruct((Json.ValueIteratorBase*)self, current);
        return self;
    }

    internal static unsafe Json.ValueIterator* JsonValueIteratorAssign(Json.ValueIterator* self, Json.ValueIterator* other)
    {
        grg((Json.ValueIteratorBase*)self, (Json.ValueIteratorBase*)other);
        return self;
    }

    /// <summary>
    /// A fresh CommentInfo holds a null comment pointer at byte 0.
    /// </summary>
    internal static unsafe Json.Value.CommentInfo* JsonValueCommentInfoConstruct(Json.Value.CommentInfo* self)
    {
        *(sbyte**)self = null;
        return self;
    }

    /// <summary>
    /// A CZString keeps a char pointer at byte 0 and an int at byte 4. An index key has a null
    /// pointer and stores its index at byte 4.
    /// </summary>
    internal static unsafe Json.Value.CZString* JsonValueCZStringConstruct(Json.Value.CZString* self, int index)
    {
        *(sbyte**)self = null;
        *(int*)((byte*)self + 4) = index;
        return self;
    }

    internal static unsafe void JsonValueCZStringSwap(Json.Value.CZString* self, Json.Value.CZString* other)
    {
        // The two fields are exchanged separately: the pointer by gzx and the int by hee.
        gzx((sbyte**)self, (sbyte**)other);
        hee((int*)((byte*)self + 4), (int*)((byte*)other + 4));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueCZStringLess(Json.Value.CZString* self, Json.Value.CZString* other)
    {
        // The string or index mode is chosen from self's pointer alone. When it is non-null,
        // other's pointer also goes to strcmp, so both must be string keys. With indexes 2 and 5,
        // the result is true.
        if (*(sbyte**)self != null)
        {
            return strcmp(*(sbyte**)self, *(sbyte**)other) < 0;
        }
        return *(int*)((byte*)self + 4) < *(int*)((byte*)other + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueCZStringEqual(Json.Value.CZString* self, Json.Value.CZString* other)
    {
        // Equality uses the same mode rule: strcmp for string keys and a plain int comparison for
        // index keys.
        if (*(sbyte**)self != null)
        {
            return strcmp(*(sbyte**)self, *(sbyte**)other) == 0;
        }
        return *(int*)((byte*)self + 4) == *(int*)((byte*)other + 4);
    }

    internal static unsafe int JsonValueCZStringIndex(Json.Value.CZString* self)
    {
        return *(int*)((byte*)self + 4);
    }

    internal static unsafe sbyte* JsonValueCZStringCStr(Json.Value.CZString* self)
    {
        return *(sbyte**)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueCZStringIsStaticString(Json.Value.CZString* self)
    {
        // The result is true exactly when the int at byte 4 is zero. An index key built with index
        // 0 therefore also reports true.
        return *(int*)((byte*)self + 4) == 0;
    }

    internal static unsafe Json.Value* JsonValueConstruct(Json.Value* self, int value)
    {
        *ValueFlags(self) = *ValueFlags(self) & ~0xFF | (int)Json.ValueType.intValue;
        *(int*)((byte*)self + 12) = 0;
        *(int*)self = value;
        return self;
    }

    internal static unsafe Json.Value* JsonValueConstruct(Json.Value* self, uint value)
    {
        *ValueFlags(self) = *ValueFlags(self) & ~0xFF | (int)Json.ValueType.uintValue;
        *(int*)((byte*)self + 12) = 0;
        *(uint*)self = value;
        return self;
    }

    internal static unsafe Json.Value* JsonValueConstruct(Json.Value* self, double value)
    {
        *ValueFlags(self) = *ValueFlags(self) & ~0xFF | (int)Json.ValueType.realValue;
        *(int*)((byte*)self + 12) = 0;
        *(double*)self = value;
        return self;
    }

    internal static unsafe Json.Value* JsonValueConstruct(Json.Value* self, Json.StaticString* value)
    {
        *ValueFlags(self) = *ValueFlags(self) & ~0xFF | (int)Json.ValueType.stringValue;
        *ValueFlags(self) = *ValueFlags(self) & ~0x100;
        *(int*)((byte*)self + 12) = 0;
        *(sbyte**)self = JsonStaticStringCStr(value);
        return self;
    }

    internal static unsafe Json.Value* JsonValueConstruct(Json.Value* self, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        *ValueFlags(self) = *ValueFlags(self) & ~0xFF | (int)Json.ValueType.booleanValue;
        *(int*)((byte*)self + 12) = 0;
        *(bool*)self = value;
        return self;
    }

    internal static unsafe void* gsd(std.oz* self, uint flags)
    {
        // This follows the same pattern as JsonErrorInfoDeletingDestructor: gse always runs, the
        // storage is freed only with bit 0 set, and the pointer is returned either way.
        gse(self);
        if ((flags & 1u) != 0u)
        {
            @delete(self);
        }
        return self;
    }

    internal static unsafe void gse(std.oz* self)
    {
        gux((std.pi*)self);
    }

    internal static unsafe void JsonValueSwap(Json.Value* self, Json.Value* other)
    {
        // Self's type is saved before being overwritten, so each side ends up with the other's
        // type byte.
        Json.ValueType selfType = JsonValueGetType(self);
        *ValueFlags(self) = *ValueFlags(self) & ~0xFF | (int)JsonValueGetType(other) & 0xFF;
        *ValueFlags(other) = *ValueFlags(other) & ~0xFF | (int)selfType & 0xFF;
        // gzy swaps the 8-byte payloads, and bit 8 is then swapped so that it stays with its
        // payload.
        gzy((Json.Value.ValueHolder*)self, (Json.Value.ValueHolder*)other);
        // The other bits of the flag word above the type byte, apart from bit 8, stay with their
        // original value.
        int selfAllocated = *ValueFlags(self) >> 8 & 1;
        *ValueFlags(self) = *ValueFlags(self) & ~0x100 | (*ValueFlags(other) >> 8 & 1) << 8;
        *ValueFlags(other) = *ValueFlags(other) & ~0x100 | selfAllocated << 8;
    }

    internal static unsafe Json.ValueType JsonValueGetType(Json.Value* self)
    {
        // The shifts sign-extend the low byte. Flags of 0x105 give type 5, and a low byte of 0xFF
        // gives -1.
        return (Json.ValueType)(*ValueFlags(self) << 24 >> 24);
    }

    internal static unsafe int JsonValueCompare(Json.Value* self, Json.Value* other)
    {
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueLessOrEqual(Json.Value* self, Json.Value* other)
    {
        // These relations all come from gsj. Greater(a, b) is gsj(b, a), LessOrEqual is its
        // negation, and GreaterOrEqual is the negation of gsj(a, b).
        return !JsonValueGreater(self, other);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueGreaterOrEqual(Json.Value* self, Json.Value* other)
    {
        return !gsj(self, other);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueGreater(Json.Value* self, Json.Value* other)
    {
        return gsj(other, self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueNotEqual(Json.Value* self, Json.Value* other)
    {
        return !gsn(self, other);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueEmpty(Json.Value* self)
    {
        // Only null, array and object values are checked against gsw. Every other type returns
        // false, whatever its contents.
        if (JsonValueIsNull(self) || JsonValueIsArray(self) || JsonValueIsObject(self))
        {
            return gsw(self) == 0u;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueNot(Json.Value* self)
    {
        // The result is true only for null. Values such as false or 0 give false.
        return JsonValueIsNull(self);
    }

    internal static unsafe void PairDestroy(std.pa* self)
    {
        gtd((std.pc*)self);
    }

    internal static unsafe Json.Value* JsonValueElementAt(Json.Value* self, sbyte* key)
    {
        // The char* key passes false to gte, and the StaticString overload below passes true.
        return gte(self, key, false);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueIsValidIndex(Json.Value* self, uint index)
    {
        // An index equal to the size is not valid. With 3 elements, indexes 0 to 2 pass.
        return index < gsw(self);
    }

    internal static unsafe Json.Value* JsonValueElementAt(Json.Value* self, std.basic_string* key)
    {
        return JsonValueElementAt(self, fxv(key));
    }

    internal static unsafe Json.Value* ibt(Json.Value* self, std.basic_string* key)
    {
        return ibs(self, fxv(key));
    }

    internal static unsafe Json.Value* JsonValueElementAt(Json.Value* self, Json.StaticString* key)
    {
        return gte(self, JsonStaticStringToChars(key), true);
    }

    internal static unsafe Json.Value* JsonValueAppend(Json.Value* self, Json.Value* value)
    {
        // gsw(self) is used as the index one past the last element, and gsf then receives that
        // slot together with value.
        return gsf(JsonValueElementAt(self, gsw(self)), value);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueIsMember(Json.Value* self, std.basic_string* key)
    {
        return JsonValueIsMember(self, fxv(key));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueIsNull(Json.Value* self)
    {
        return JsonValueGetType(self) == Json.ValueType.nullValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueIsBool(Json.Value* self)
    {
        return JsonValueGetType(self) == Json.ValueType.booleanValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueIsInt(Json.Value* self)
    {
        return JsonValueGetType(self) == Json.ValueType.intValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueIsUInt(Json.Value* self)
    {
        return JsonValueGetType(self) == Json.ValueType.uintValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueIsIntegral(Json.Value* self)
    {
        Json.ValueType type = JsonValueGetType(self);
        // Booleans count as integral here, so JsonValueIsNumeric also accepts them as numeric.
        return type == Json.ValueType.intValue || type == Json.ValueType.uintValue || type == Json.ValueType.booleanValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueIsDouble(Json.Value* self)
    {
        return JsonValueGetType(self) == Json.ValueType.realValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueIsNumeric(Json.Value* self)
    {
        return JsonValueIsIntegral(self) || JsonValueIsDouble(self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueIsString(Json.Value* self)
    {
        return JsonValueGetType(self) == Json.ValueType.stringValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueIsArray(Json.Value* self)
    {
        Json.ValueType type = JsonValueGetType(self);
        // Null counts as an array here and also in JsonValueIsObject, so a null value passes both
        // tests.
        return type == Json.ValueType.nullValue || type == Json.ValueType.arrayValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JsonValueIsObject(Json.Value* self)
    {
        Json.ValueType type = JsonValueGetType(self);
        return type == Json.ValueType.nullValue || type == Json.ValueType.objectValue;
    }

    internal static unsafe void JsonValueSetComment(Json.Value* self, std.basic_string* comment, Json.CommentPlacement placement)
    {
        JsonValueSetComment(self, fxv(comment), placement);
    }

    internal static unsafe void JsonPathInvalidPath(Json.Path* self, std.basic_string* path, int location)
    {
    }

    internal static unsafe void VectorPushBack(std.pd* self, std.basic_string* _Val)
    {
        // The vector holds its first, last and end pointers at bytes 0, 4 and 8 and its allocator
        // at byte 12. Each element is 28 bytes.
        std.basic_string** first = (std.basic_string**)self;
        std.basic_string** last = (std.basic_string**)((byte*)self + 4);
        std.basic_string** end = (std.basic_string**)((byte*)self + 8);
        // When gwa returns true, _Val is treated as one of this vector's own elements.
        if (gwa(self, StdAddressOf(_Val)))
        {
            // The element's position is saved as an index. For example, _Val at first + 56 gives
            // index 2.
            uint index = (uint)(((byte*)StdAddressOf(_Val) - (byte*)*first) / 28);
            if (*last == *end)
            {
                // gwb grows the storage when last reaches end. The element is then found again
                // from the new *first at 825, not through _Val.
                gwb(self, 1u);
            }
            // gwe is called with the current last pointer before each construction in both
            // branches.
            gwe(self, *last, *last);
            // After constructing the new element at *last, last moves forward by one 28-byte
            // element.
            AllocatorConstructValue((std.pj*)((byte*)self + 12), *last, StdForward((std.basic_string*)((byte*)*first + index * 28u)));
            *last = (std.basic_string*)((byte*)*last + 28);
        }
        else
        {
            if (*last == *end)
            {
                gwb(self, 1u);
            }
            gwe(self, *last, *last);
            // A value outside the vector is passed on directly, because growing the storage does
            // not change where it lives.
            AllocatorConstructValue((std.pj*)((byte*)self + 12), *last, StdForward(_Val));
            *last = (std.basic_string*)((byte*)*last + 28);
        }
    }
}
