/*
 * Decodes packed octree node keys into per-axis center and corner indices, offers small helpers
 * for raw double and float 3D triples, and supplies the construct, destroy, move and fill helpers
 * that native-style containers call per element. The key helpers read a node's first 64 bits,
 * split out depth and three offsets with the OctNode masks and shifts, then add a depth-dependent
 * amount to each offset. Vector-like values share a layout of three int words, and the first word
 * holds the allocation passed to delete; their destroy helpers call etz, free that word and zero
 * all three. Handle-holding values keep an int at offset 4 that is released through etu and then
 * zeroed. Each construct helper copies from the source and runs the paired placement delete if
 * that copy throws.
 */
using System.Runtime.InteropServices;

internal partial class Module1 {
    /// <summary>
    /// Allocates size &lt;&lt; 2 bytes through malloc, which is four bytes per slot; for example,
    /// size 10 asks for 40 bytes. The shift is a plain uint shift, so a very large size wraps
    /// instead of failing.
    /// </summary>
    internal static unsafe nh** edz(uint size, sbyte* name) => (nh**)malloc(size << 2);

    /// <summary>
    /// Allocates size &lt;&lt; 3 bytes through malloc, which is eight bytes per slot; for example,
    /// size 10 asks for 80 bytes. As with edz, the shift wraps on very large sizes.
    /// </summary>
    internal static unsafe nh* eea(uint size, sbyte* name) => (nh*)malloc(size << 3);

    /// <summary>
    /// Writes three ints to idx at byte offsets 0, 4 and 8, so idx must point to room for three
    /// ints. Each one is the node's packed offset on that axis moved to the center of its cell.
    /// </summary>
    internal static unsafe void OctNodeCenterIndex(ip* node, int* idx) {
        int half;

        // The key is read as one 64-bit word. The depth sits in the bits masked by
        // OctNodeDepthMask, and each coordinate is taken by its own shift and the OctNodeOffsetMask
        // mask.
        ulong key = (ulong)*(long*)node;
        // The cast to int keeps the low 32 bits of the key, and the mask then isolates the depth
        // field.
        int depth = (int)key & OctNodeDepthMask;
        *idx = (int)(key >> OctNodeOffsetShift1) & OctNodeOffsetMask;
        *(int*)((nint)idx + 4) = (int)(*(long*)node >>> OctNodeOffsetShift2) & OctNodeOffsetMask;
        *(int*)((nint)idx + 8) = (int)(*(long*)node >>> OctNodeOffsetShift3) & OctNodeOffsetMask;
        // half is 2^(depth - 1), and each axis gains half - 1. For example, depth 3 with offset 2
        // gives half 4 and index 2 + 3 = 5. At depth 0 the shift count is -1, which C# masks to
        // 31, so half becomes int.MinValue and half - 1 becomes int.MaxValue.
        half = 1 << depth - 1;
        *idx = *idx + (half - 1);
        *(int*)((nint)idx + 4) = *(int*)((nint)idx + 4) + (half - 1);
        *(int*)((nint)idx + 8) = *(int*)((nint)idx + 8) + (half - 1);
    }

    /// <summary>
    /// Multiplies each of the three doubles in source by scale, which is widened to double, and
    /// stores the products in result. It returns result so calls can be chained. Each component is
    /// read before its own slot is written, so result may be the same triple as source. For
    /// example, (1, 2, 3) scaled by 0.5 gives (0.5, 1, 1.5).
    /// </summary>
    internal static unsafe Point3DDouble* Point3Multiply(Point3DDouble* source, Point3DDouble* result, float scale) {
        *(double*)result = (double)scale * *(double*)source;
        *(double*)((nint)result + 8) = *(double*)((nint)source + 8) * (double)scale;
        *(double*)((nint)result + 16) = *(double*)((nint)source + 16) * (double)scale;
        return result;
    }

    /// <summary>
    /// Narrows each double component of source to float and stores it in result. Digits beyond
    /// float precision are lost, and magnitudes beyond the float range become infinity under C#'s
    /// double-to-float conversion. It returns result.
    /// </summary>
    internal static unsafe Point3DFloat* Point3Convert(Point3DFloat* result, Point3DDouble* source) {
        *(float*)result = (float)*(double*)source;
        *(float*)((nint)result + 4) = (float)*(double*)((nint)source + 8);
        *(float*)((nint)result + 8) = (float)*(double*)((nint)source + 16);
        return result;
    }

    /// <summary>
    /// Initializes the two int words of self: the first becomes -1 and the second, the handle slot
    /// that eeh releases, becomes 0. It returns self.
    /// </summary>
    internal static unsafe ip.jb* eeg(ip.jb* self) {
        *(int*)self = -1;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Releases the handle stored in the second int word of self, if there is one, and then clears
    /// the slot.
    /// </summary>
    internal static unsafe void eeh(ip.jb* self) {
        uint handle;

        handle = (uint)*(int*)((nint)self + 4);
        // A zero handle means nothing is held, so etu is called only for a nonzero value. Clearing
        // the slot afterwards lets a repeated call do nothing.
        if (handle != 0u) {
            etu(handle);
        }
        *(int*)((nint)self + 4) = 0;
    }

    /// <summary>
    /// Like OctNodeCenterIndex, but each coordinate grows by (depth - 1) + 2^(depth - 1) - 1, the
    /// same amount BinaryNodeCornerIndex adds for depth - 1. For example, depth 3 gives 2 + 4 - 1 =
    /// 5. The shift is masked as in OctNodeCenterIndex when depth is 0.
    /// </summary>
    internal static unsafe void OctNodeCornerIndex(ip* node, int* idx) {
        int level;
        int width;

        // The decoding follows the same key layout as OctNodeCenterIndex: depth in the low bits
        // and three masked offsets taken by their own shifts.
        ulong key = (ulong)*(long*)node;
        int depth = (int)key & OctNodeDepthMask;
        *idx = (int)(key >> OctNodeOffsetShift1) & OctNodeOffsetMask;
        *(int*)((nint)idx + 4) = (int)(*(long*)node >>> OctNodeOffsetShift2) & OctNodeOffsetMask;
        *(int*)((nint)idx + 8) = (int)(*(long*)node >>> OctNodeOffsetShift3) & OctNodeOffsetMask;
        level = depth - 1;
        width = 1 << level;
        *idx = *idx + (level + width - 1);
        *(int*)((nint)idx + 4) = *(int*)((nint)idx + 4) + (level + width - 1);
        *(int*)((nint)idx + 8) = *(int*)((nint)idx + 8) + (level + width - 1);
    }

    /// <summary>
    /// Returns false for a null node. Otherwise it returns true only when the bit with value 2 is
    /// set in the byte 20 bytes into the node.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eej(gp* self, ip* node) =>
        node != null && (*(sbyte*)((nint)node + 20) & 2) != 0;

    /// <summary>
    /// Scales the float triple in place by an integer factor and returns the same pointer. The int
    /// is converted to float first, so factors beyond 2^24 in magnitude can lose low bits before
    /// the multiply. Each product is computed in double and then narrowed back to float.
    /// </summary>
    internal static unsafe Point3DFloat* Point3MultiplyAssign(Point3DFloat* vector, int scale) {
        float factor = scale;
        *(float*)vector = (float)((double)factor * (double)*(float*)vector);
        *(float*)((nint)vector + 4) = (float)((double)*(float*)((nint)vector + 4) * (double)factor);
        *(float*)((nint)vector + 8) = (float)((double)*(float*)((nint)vector + 8) * (double)factor);
        return vector;
    }

    /// <summary>
    /// Stores the cross product p1 × p2 in p. For example, (1, 0, 0) × (0, 1, 0) gives (0, 0, 1).
    /// The components are written one at a time, so p must be a triple distinct from p1 and p2;
    /// otherwise the y and z terms would read the x value just written.
    /// </summary>
    internal static unsafe void Point3CrossProduct(Point3DFloat* p1, Point3DFloat* p2, Point3DFloat* p) {
        *(float*)p = (float)((double)*(float*)((nint)p1 + 4) * (double)*(float*)((nint)p2 + 8) - (double)*(float*)((nint)p1 + 8) * (double)*(float*)((nint)p2 + 4));
        *(float*)((nint)p + 4) = (float)((double)*(float*)((nint)p1 + 8) * (double)*(float*)p2 - (double)*(float*)p1 * (double)*(float*)((nint)p2 + 8));
        *(float*)((nint)p + 8) = (float)((double)*(float*)p1 * (double)*(float*)((nint)p2 + 4) - (double)*(float*)p2 * (double)*(float*)((nint)p1 + 4));
    }

    /// <summary>
    /// The StdForward overloads return their argument unchanged, so a caller can pass a pointer on
    /// without any conversion.
    /// </summary>
    internal static unsafe int* StdForward(int* _Arg) => _Arg;

    internal static unsafe CoredVertexIndex* StdForward(CoredVertexIndex* _Arg) => _Arg;

    internal static unsafe ip.iq* StdForward(ip.iq* _Arg) => _Arg;

    internal static unsafe lm* StdForward(lm* _Arg) => _Arg;

    internal static unsafe gp.gr* StdForward(gp.gr* _Arg) => _Arg;

    internal static unsafe gp.gs* StdForward(gp.gs* _Arg) => _Arg;

    /// <summary>
    /// Builds a std.nu value at _Pdest from _Src. When _Pdest is null, nothing is built and the
    /// flag is still set.
    /// </summary>
    internal static unsafe void AllocatorConstructValue(std.ol* _Alval, std.nu* _Pdest, std.nu* _Src) {
        std.nu* target;

        target = _Pdest;
        bool constructed = false;
        try {
            // The three words are zeroed before dya runs, so dya starts from an empty value and
            // not from whatever the memory held before.
            if (_Pdest != null) {
                *(int*)_Pdest = 0;
                *(int*)((nint)_Pdest + 4) = 0;
                *(int*)((nint)_Pdest + 8) = 0;
                dya(_Pdest, _Src);
            }
            // The flag is set only after the copy has returned. If dya throws, the finally block
            // runs the placement delete that pairs with this construction.
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)target, (void*)_Pdest);
            }
        }
    }

    /// <summary>
    /// Frees the storage of a three-word value. When the first word is zero, nothing is allocated,
    /// so only the zeroing runs. Zeroing all three words afterwards makes a second destroy of the
    /// same value do nothing.
    /// </summary>
    internal static unsafe void AllocatorDestroyValue(std.ol* _Alval, std.nu* _Pdest) {
        if (*(int*)_Pdest != 0) {
            etz((std._Container_base0*)_Pdest);
            delete(*(int*)_Pdest);
        }
        *(int*)_Pdest = 0;
        *(int*)((nint)_Pdest + 4) = 0;
        *(int*)((nint)_Pdest + 8) = 0;
    }

    /// <summary>
    /// Builds an ip.iz at a non-null _Pdest by calling efb with both pointers. If that throws, the
    /// paired placement delete runs.
    /// </summary>
    internal static unsafe void AllocatorConstructValue(std.nx* _Alval, ip.iz* _Pdest, ip.iz* _Src) {
        ip.iz* target;

        target = _Pdest;
        bool constructed = false;
        try {
            if (_Pdest != null) {
                efb(_Pdest, _Src);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)target, (void*)_Pdest);
            }
        }
    }

    /// <summary>
    /// Sets the first word of an ip.iz to -1 and its handle slot at offset 4 to 0, the same layout
    /// eeg sets up for ip.jb.
    /// </summary>
    internal static unsafe ip.iz* efb(ip.iz* self) {
        *(int*)self = -1;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Releases and clears the offset-4 handle of an ip.iz, in the same way eeh does for ip.jb.
    /// </summary>
    internal static unsafe void efc(ip.iz* self) {
        uint handle;

        handle = (uint)*(int*)((nint)self + 4);
        if (handle != 0u) {
            etu(handle);
        }
        *(int*)((nint)self + 4) = 0;
    }

    /// <summary>
    /// Releases the offset-4 handle of the ip.iz with etu when it is nonzero, then zeroes the slot.
    /// </summary>
    internal static unsafe void AllocatorDestroyValue(std.nx* _Alval, ip.iz* _Pdest) {
        uint handle;

        handle = (uint)*(int*)((nint)_Pdest + 4);
        if (handle != 0u) {
            etu(handle);
        }
        *(int*)((nint)_Pdest + 4) = 0;
    }

    /// <summary>
    /// Copies _Src into a non-null _Pdest through cxs. If cxs throws, the paired placement delete
    /// runs.
    /// </summary>
    internal static unsafe void AllocatorConstructValue(std.nz* _Alval, ng* _Pdest, ng* _Src) {
        ng* target;

        target = _Pdest;
        bool constructed = false;
        try {
            if (_Pdest != null) {
                cxs(_Pdest, _Src);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)target, (void*)_Pdest);
            }
        }
    }

    /// <summary>
    /// Destroys the ng value by calling doz with 0 as its second argument.
    /// </summary>
    internal static unsafe void AllocatorDestroyValue(std.nz* _Alval, ng* _Pdest) => doz(_Pdest, 0);

    /// <summary>
    /// Zeroes the three words of the std.mv value and then fills it from _Src through dxj, so dxj
    /// starts from an empty value.
    /// </summary>
    internal static unsafe void AllocatorConstructValue(std.ob* _Alval, std.mv* _Pdest, std.mv* _Src) {
        std.mv* target;

        target = _Pdest;
        bool constructed = false;
        try {
            if (_Pdest != null) {
                *(int*)_Pdest = 0;
                *(int*)((nint)_Pdest + 4) = 0;
                *(int*)((nint)_Pdest + 8) = 0;
                dxj(_Pdest, _Src);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)target, (void*)_Pdest);
            }
        }
    }

    /// <summary>
    /// Unlike the std.nu AllocatorDestroyValue, this runs djp over the stored range before the
    /// buffer is freed, so the elements are destroyed before their storage goes.
    /// </summary>
    internal static unsafe void AllocatorDestroyValue(std.ob* _Alval, std.mv* _Pdest) {
        if (*(int*)_Pdest != 0) {
            etz((std._Container_base0*)_Pdest);
            // djp receives the value's first and second words as the range to process.
            djp(_Pdest, *(int*)_Pdest, *(int*)((nint)_Pdest + 4));
            delete(*(int*)_Pdest);
        }
        *(int*)_Pdest = 0;
        *(int*)((nint)_Pdest + 4) = 0;
        *(int*)((nint)_Pdest + 8) = 0;
    }

    /// <summary>
    /// Builds a no value at a non-null _Pdest through dvk. If dvk throws, the paired placement
    /// delete runs.
    /// </summary>
    internal static unsafe void AllocatorConstructValue(std.od* _Alval, no* _Pdest, no* _Src) {
        no* target;

        target = _Pdest;
        bool constructed = false;
        try {
            if (_Pdest != null) {
                dvk(_Pdest, _Src);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)target, (void*)_Pdest);
            }
        }
    }

    /// <summary>
    /// A no value keeps its handle at offset 4. The handle is released when nonzero and then
    /// cleared, so a repeated destroy does nothing.
    /// </summary>
    internal static unsafe void AllocatorDestroyValue(std.od* _Alval, no* _Pdest) {
        uint handle;
        no* field;

        field = (no*)((nint)_Pdest + 4);
        handle = (uint)*(int*)field;
        if (handle != 0u) {
            etu(handle);
        }
        *(int*)field = 0;
    }

    internal static unsafe gp.IsoEdge* StdForward(gp.IsoEdge* _Arg) => _Arg;

    /// <summary>
    /// std.nd values hold nothing to release, so this destroy does nothing.
    /// </summary>
    internal static unsafe void AllocatorDestroyValue(std.oh* _Alval, std.nd* _Pdest) {
    }

    /// <summary>
    /// After the three words are zeroed, VectorMoveAssign fills the destination from _Src. The
    /// destination is therefore empty before the move runs.
    /// </summary>
    internal static unsafe void AllocatorConstructValue(std.oj* _Alval, std.na* _Pdest, std.na* _Src) {
        std.na* target;

        target = _Pdest;
        bool constructed = false;
        try {
            if (_Pdest != null) {
                *(int*)_Pdest = 0;
                *(int*)((nint)_Pdest + 4) = 0;
                *(int*)((nint)_Pdest + 8) = 0;
                VectorMoveAssign(_Pdest, _Src);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)target, (void*)_Pdest);
            }
        }
    }

    /// <summary>
    /// Frees the buffer held in the first word, after etz, and clears all three words, the same
    /// steps as the std.nu destroy.
    /// </summary>
    internal static unsafe void AllocatorDestroyValue(std.oj* _Alval, std.na* _Pdest) {
        if (*(int*)_Pdest != 0) {
            etz((std._Container_base0*)_Pdest);
            delete(*(int*)_Pdest);
        }
        *(int*)_Pdest = 0;
        *(int*)((nint)_Pdest + 4) = 0;
        *(int*)((nint)_Pdest + 8) = 0;
    }

    internal static unsafe std.nu* StdForward(std.nu* _Arg) => _Arg;

    /// <summary>
    /// Returns null whatever self is; the method carries information only through its pointer type.
    /// The same holds for the other StdValType overloads.
    /// </summary>
    internal static unsafe Point3DFloat* StdValType(Point3DFloat* self) => null;

    internal static unsafe ip.iz* StdForward(ip.iz* _Arg) => _Arg;

    internal static unsafe ng* StdForward(ng* _Arg) => _Arg;

    internal static unsafe std.mv* StdForward(std.mv* _Arg) => _Arg;

    internal static unsafe no* StdForward(no* _Arg) => _Arg;

    internal static unsafe long* StdValType(long* self) => null;

    /// <summary>
    /// Moves the range [_First, _Last) of 8-byte values to _Dest with memmove, so overlapping
    /// ranges are handled. It returns the address just past the last value written. An empty range
    /// moves 0 bytes and returns _Dest.
    /// </summary>
    internal static unsafe long* StdUninitializedMove(long* _First, long* _Last, long* _Dest, std.qc* allocator, long* valueTag, std._Scalar_ptr_iterator_tag iteratorTag) {
        uint byteCount;

        // The pointer distance is converted to a whole number of 8-byte elements and back to
        // bytes. For example, 3 values 24 bytes apart give 24 >> 3 = 3 elements and 24 bytes.
        byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 3) * 8);
        // memmove returns its destination, so adding the byte count gives the end of the moved
        // block.
        return (long*)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
    }

    internal static unsafe ip** StdValType(ip** self) => null;

    /// <summary>
    /// Same as the 8-byte StdUninitializedMove, for 4-byte pointer slots. For example, 5 pointers
    /// give 20 bytes.
    /// </summary>
    internal static unsafe ip** StdUninitializedMove(ip** _First, ip** _Last, ip** _Dest, std.mt* allocator, ip** valueTag, std._Scalar_ptr_iterator_tag iteratorTag) {
        uint byteCount;

        // Dividing the distance by 4 and multiplying it back gives the byte count for whole 4-byte
        // slots only.
        byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (ip**)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
    }

    internal static unsafe std.hs* StdForward(std.hs* _Arg) => _Arg;

    internal static unsafe std.ht* StdForward(std.ht* _Arg) => _Arg;

    internal static unsafe std.hu* StdForward(std.hu* _Arg) => _Arg;

    internal static unsafe void AllocatorDestroyValue(std.qh* _Alval, std.hs* _Pdest) {
    }

    internal static unsafe void AllocatorDestroyValue(std.qj* _Alval, std.ht* _Pdest) {
    }

    internal static unsafe void AllocatorDestroyValue(std.ql* _Alval, std.hu* _Pdest) {
    }

    internal static unsafe std.jd* StdValType(std.jd* self) => null;

    /// <summary>
    /// Returns a tag value that holds no data; only its type marks the range as non-scalar for the
    /// overload that receives it.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag StdPtrCategory(std.jd* first, std.jd* last) {
        std._Nonscalar_ptr_iterator_tag tag;

        return tag;
    }

    internal static unsafe std.hs* StdMove(std.hs* _Arg) => _Arg;

    internal static unsafe bool* StdForward(bool* _Arg) => _Arg;

    internal static unsafe std.ht* StdMove(std.ht* _Arg) => _Arg;

    internal static unsafe std.hu* StdMove(std.hu* _Arg) => _Arg;

    internal static unsafe std._Nonscalar_ptr_iterator_tag StdPtrCategory(hz* first, hz* last) {
        std._Nonscalar_ptr_iterator_tag tag;

        return tag;
    }

    /// <summary>
    /// Copies [_First, _Last) into uninitialized storage at _Dest by passing the range, the
    /// allocator and a non-scalar tag on to emb, and returns what emb returns.
    /// </summary>
    internal static unsafe hz* StdUninitializedCopy(hz* _First, hz* _Last, hz* _Dest, std.ri* _Al) {
        std._Nonscalar_ptr_iterator_tag tag;
        std._Nonscalar_ptr_iterator_tag blank;

        tag = blank;
        return emb(_First, _Last, _Dest, _Al, tag);
    }

    /// <summary>
    /// Moves each 16-byte std.jd element of [_First, _Last) onto the element at the matching
    /// position from _Dest. For each pair, the destination first frees its own buffer, then takes
    /// the source's three words, and the source is cleared. It returns _Dest advanced past the last
    /// element moved; for example, two elements return _Dest + 32 bytes.
    /// </summary>
    internal static unsafe std.jd* StdMoveRange(std.jd* _First, std.jd* _Last, std.jd* _Dest, std._Nonscalar_ptr_iterator_tag iteratorTag) {
        std.jd* current;

        if ((nint)_First != (nint)_Last) {
            current = _First;
            do {
                // An element moved onto itself is skipped. Otherwise the buffer would be freed and
                // then taken over again from the same memory.
                if ((nint)_Dest != (nint)current) {
                    if (*(int*)_Dest != 0) {
                        etz((std._Container_base0*)_Dest);
                        delete(*(int*)_Dest);
                    }
                    *(int*)_Dest = 0;
                    *(int*)((nint)_Dest + 8 - 4) = 0;
                    *(int*)((nint)_Dest + 8) = 0;
                    // eub runs on the container bases before the three words change hands, and
                    // only then are the source's words copied in.
                    eub((std._Container_base0*)_Dest, (std._Container_base0*)current);
                    *(int*)_Dest = *(int*)current;
                    *(int*)((nint)_Dest + 8 - 4) = *(int*)((nint)current + 8 - 4);
                    *(int*)((nint)_Dest + 8) = *(int*)((nint)current + 8);
                    *(int*)current = 0;
                    *(int*)((nint)current + 8 - 4) = 0;
                    *(int*)((nint)current + 8) = 0;
                }
                // Both cursors advance by 16 bytes, the element stride. Only the first three words
                // of each element are touched.
                _Dest = (std.jd*)((nint)_Dest + 16);
                current = (std.jd*)((nint)current + 16);
            } while ((nint)current != (nint)_Last);
        }
        return _Dest;
    }

    /// <summary>
    /// hz elements need no cleanup, so destroying a range of them does nothing.
    /// </summary>
    internal static unsafe void StdDestroyRange(hz* _First, hz* _Last, std.ri* _Al, std._Nonscalar_ptr_iterator_tag iteratorTag) {
    }

    internal static unsafe lb* StdValType(lb* self) => null;

    internal static unsafe std._Nonscalar_ptr_iterator_tag StdPtrCategory(lb* first, lb* last) {
        std._Nonscalar_ptr_iterator_tag tag;

        return tag;
    }

    /// <summary>
    /// Hands the move of the std.jd range to emg, together with the allocator, 0 and a non-scalar
    /// tag, and returns what emg returns.
    /// </summary>
    internal static unsafe std.jd* StdUninitializedMove(std.jd* _First, std.jd* _Last, std.jd* _Dest, std.rr* _Al) {
        std._Nonscalar_ptr_iterator_tag tag;
        std._Nonscalar_ptr_iterator_tag blank;

        tag = blank;
        return emg(_First, _Last, _Dest, _Al, 0, tag);
    }

    /// <summary>
    /// For each 16-byte element, frees the buffer in the first word, after etz, and zeroes the
    /// three words. An empty range does nothing.
    /// </summary>
    internal static unsafe void StdDestroyRange(std.jd* _First, std.jd* _Last, std.rr* _Al, std._Nonscalar_ptr_iterator_tag iteratorTag) {
        if ((nint)_First != (nint)_Last) {
            do {
                if (*(int*)_First != 0) {
                    etz((std._Container_base0*)_First);
                    delete(*(int*)_First);
                }
                *(int*)_First = 0;
                *(int*)((nint)_First + 8 - 4) = 0;
                *(int*)((nint)_First + 8) = 0;
                _First = (std.jd*)((nint)_First + 16);
            } while ((nint)_First != (nint)_Last);
        }
    }

    /// <summary>
    /// The bidirectional tag conversions ehl, eho and ehq return self untouched; the argument type
    /// is the only thing that matters.
    /// </summary>
    internal static unsafe std.bidirectional_iterator_tag* ehl(std.bidirectional_iterator_tag* self, std.hm* other) => self;

    /// <summary>
    /// Forwards the move of the gp.gq range to emi in the same way the std.jd overload forwards to
    /// emg.
    /// </summary>
    internal static unsafe gp.gq* StdUninitializedMove(gp.gq* _First, gp.gq* _Last, gp.gq* _Dest, std.kr* _Al) {
        std._Nonscalar_ptr_iterator_tag tag;
        std._Nonscalar_ptr_iterator_tag blank;

        tag = blank;
        return emi(_First, _Last, _Dest, _Al, 0, tag);
    }

    internal static unsafe std.bidirectional_iterator_tag* eho(std.bidirectional_iterator_tag* self, std.hn* other) => self;

    internal static unsafe std.bidirectional_iterator_tag* ehq(std.bidirectional_iterator_tag* self, std.ho* other) => self;

    internal static unsafe std._Nonscalar_ptr_iterator_tag StdPtrCategory(ia* first, ia* last) {
        std._Nonscalar_ptr_iterator_tag tag;

        return tag;
    }

    /// <summary>
    /// ia elements need no cleanup, so this range destroy does nothing.
    /// </summary>
    internal static unsafe void StdDestroyRange(ia* _First, ia* _Last, std.rn* _Al, std._Nonscalar_ptr_iterator_tag iteratorTag) {
    }

    /// <summary>
    /// Walks lb elements with an 8-byte stride. For each one, the handle at offset 4 is released
    /// when nonzero and then cleared.
    /// </summary>
    internal static unsafe void StdDestroyRange(lb* _First, lb* _Last, std.rb* _Al, std._Nonscalar_ptr_iterator_tag iteratorTag) {
        uint handle;
        lb* field;

        if ((nint)_First != (nint)_Last) {
            do {
                field = (lb*)((nint)_First + 4);
                handle = (uint)*(int*)field;
                if (handle != 0u) {
                    etu(handle);
                }
                *(int*)field = 0;
                _First = (lb*)((nint)_First + 8);
            } while ((nint)_First != (nint)_Last);
        }
    }

    /// <summary>
    /// TriangleIndex ranges are also tagged as non-scalar.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag StdPtrCategory(TriangleIndex* first, TriangleIndex* last) {
        std._Nonscalar_ptr_iterator_tag tag;

        return tag;
    }

    /// <summary>
    /// TriangleIndex elements need no cleanup, so this range destroy does nothing.
    /// </summary>
    internal static unsafe void StdDestroyRange(TriangleIndex* _First, TriangleIndex* _Last, std.rd* _Al, std._Nonscalar_ptr_iterator_tag iteratorTag) {
    }

    /// <summary>
    /// Forwards the move of the lb range to emn with the allocator, 0 and a non-scalar tag.
    /// </summary>
    internal static unsafe lb* StdUninitializedMove(lb* _First, lb* _Last, lb* _Dest, std.rb* _Al) {
        std._Nonscalar_ptr_iterator_tag tag;
        std._Nonscalar_ptr_iterator_tag blank;

        tag = blank;
        return emn(_First, _Last, _Dest, _Al, 0, tag);
    }

    internal static unsafe std.mv* StdMove(std.mv* _Arg) => _Arg;

    /// <summary>
    /// Copies the int at _Val into _Ptr when _Ptr is non-null. The try and finally follow the same
    /// placement-delete pattern as the construct helpers.
    /// </summary>
    internal static unsafe void StdConstruct(int* _Ptr, int* _Val) {
        void* place;
        int* target;

        place = (void*)_Ptr;
        target = _Ptr;
        bool constructed = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)target, place);
            }
        }
    }

    /// <summary>
    /// Plain ints, gw, CoredVertexIndex and gp.gr need no cleanup, so their StdDestroy overloads do
    /// nothing.
    /// </summary>
    internal static unsafe void StdDestroy(int* _Ptr) {
    }

    internal static unsafe void StdDestroy(gw* _Ptr) {
    }

    /// <summary>
    /// Releases the ip.iq handle at offset 4 through etu when it is nonzero and then zeroes the
    /// slot.
    /// </summary>
    internal static unsafe void StdDestroy(ip.iq* _Ptr) {
        uint handle;

        handle = (uint)*(int*)((nint)_Ptr + 4);
        if (handle != 0u) {
            etu(handle);
        }
        *(int*)((nint)_Ptr + 4) = 0;
    }

    internal static unsafe void StdDestroy(CoredVertexIndex* _Ptr) {
    }

    /// <summary>
    /// Releases the lm handle at offset 4 through etu when it is nonzero and then zeroes the slot.
    /// </summary>
    internal static unsafe void StdDestroy(lm* _Ptr) {
        uint handle;
        lm* field;

        field = (lm*)((nint)_Ptr + 4);
        handle = (uint)*(int*)field;
        if (handle != 0u) {
            etu(handle);
        }
        *(int*)field = 0;
    }

    internal static unsafe void StdDestroy(gp.gr* _Ptr) {
    }

    internal static unsafe std.nu* StdMove(std.nu* _Arg) => _Arg;

    /// <summary>
    /// Fills _Count hz elements from _First with copies of *_Pval through emp, passing a non-scalar
    /// tag. The ia and TriangleIndex overloads below do the same through emr and emt.
    /// </summary>
    internal static unsafe void StdUninitializedFillN(hz* _First, uint _Count, hz* _Pval, std.ri* _Al) {
        std._Nonscalar_ptr_iterator_tag tag;
        std._Nonscalar_ptr_iterator_tag blank;

        tag = blank;
        emp(_First, _Count, _Pval, _Al, 0, tag);
    }

    internal static unsafe void StdUninitializedFillN(ia* _First, uint _Count, ia* _Pval, std.rn* _Al) {
        std._Nonscalar_ptr_iterator_tag tag;
        std._Nonscalar_ptr_iterator_tag blank;

        tag = blank;
        emr(_First, _Count, _Pval, _Al, 0, tag);
    }

    /// <summary>
    /// Returns the float pointer unchanged, like StdForward.
    /// </summary>
    internal static unsafe float* eih(float* _Arg) => _Arg;

    internal static unsafe Point3DFloat* StdForward(Point3DFloat* _Arg) => _Arg;

    internal static unsafe void StdUninitializedFillN(TriangleIndex* _First, uint _Count, TriangleIndex* _Pval, std.rd* _Al) {
        std._Nonscalar_ptr_iterator_tag tag;
        std._Nonscalar_ptr_iterator_tag blank;

        tag = blank;
        emt(_First, _Count, _Pval, _Al, 0, tag);
    }

    /// <summary>
    /// Returns false whatever the arguments are, so any two std.rr allocators count as equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorNotEqual(std.rr* _Left, std.rr* _Right) => false;

    internal static unsafe std.jd* StdForward(std.jd* _Arg) => _Arg;

    /// <summary>
    /// AllocatorCopyConstruct only returns self; these allocators carry no state to copy from
    /// other.
    /// </summary>
    internal static unsafe std.qh* AllocatorCopyConstruct(std.qh* self, std.rt* other) => self;

    internal static unsafe std.qj* AllocatorCopyConstruct(std.qj* self, std.rx* other) => self;

    internal static unsafe std.ql* AllocatorCopyConstruct(std.ql* self, std.sb* other) => self;

    /// <summary>
    /// Like the std.rr overload, any two std.qc allocators count as equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorNotEqual(std.qc* _Left, std.qc* _Right) => false;

    internal static unsafe long* StdForward(long* _Arg) => _Arg;

    internal static unsafe hz* StdAddressOf(hz* _Val) => _Val;

    /// <summary>
    /// Moves hz elements into uninitialized storage through epf. The allocator passed is the std.ri
    /// that sits 12 bytes into the std.qx container.
    /// </summary>
    internal static unsafe hz* VectorUninitializedMove(std.qx* self, hz* _First, hz* _Last, hz* _Ptr) {
        std._Nonscalar_ptr_iterator_tag tag;
        std._Nonscalar_ptr_iterator_tag blank;

        tag = blank;
        return epf(_First, _Last, _Ptr, (std.ri*)((nint)self + 12), 0, tag);
    }

    internal static unsafe hz* eit(hz* _Val) => _Val;

    internal static unsafe ia* StdAddressOf(ia* _Val) => _Val;

    /// <summary>
    /// Moves ia elements through eph. The allocator passed is the std.rn that sits 12 bytes into
    /// the std.qy container.
    /// </summary>
    internal static unsafe ia* VectorUninitializedMove(std.qy* self, ia* _First, ia* _Last, ia* _Ptr) {
        std._Nonscalar_ptr_iterator_tag tag;
        std._Nonscalar_ptr_iterator_tag blank;

        tag = blank;
        return eph(_First, _Last, _Ptr, (std.rn*)((nint)self + 12), 0, tag);
    }

    internal static unsafe ia* eiz(ia* _Val) => _Val;

    internal static unsafe std.jd* StdAddressOf(std.jd* _Val) => _Val;

    /// <summary>
    /// Zeroes the three words of the destination std.jd and copies _Src in through ekz. If ekz
    /// throws, the paired placement delete runs.
    /// </summary>
    internal static unsafe void AllocatorConstructValue(std.rr* _Alval, std.jd* _Pdest, std.jd* _Src) {
        std.jd* target;

        target = _Pdest;
        bool constructed = false;
        try {
            if (_Pdest != null) {
                *(int*)_Pdest = 0;
                *(int*)((nint)_Pdest + 4) = 0;
                *(int*)((nint)_Pdest + 8) = 0;
                ekz(_Pdest, _Src);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)target, (void*)_Pdest);
            }
        }
    }

    internal static unsafe long* StdAddressOf(long* _Val) => _Val;

    /// <summary>
    /// Copies one 8-byte value into _Pdest when _Pdest is non-null, following the same
    /// placement-delete pattern.
    /// </summary>
    internal static unsafe void AllocatorConstructValue(std.qc* _Alval, long* _Pdest, long* _Src) {
        long* target;

        target = _Pdest;
        bool constructed = false;
        try {
            if (_Pdest != null) {
                *_Pdest = *_Src;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)target, (void*)_Pdest);
            }
        }
    }

    /// <summary>
    /// Fills _Count hz elements through enc, and eji below does the same for ia elements through
    /// ene; both pass 0 and a non-scalar tag.
    /// </summary>
    internal static unsafe void ejh(hz* _First, uint _Count, hz* _Pval, std.ri* _Al) {
        std._Nonscalar_ptr_iterator_tag tag;
        std._Nonscalar_ptr_iterator_tag blank;

        tag = blank;
        enc(_First, _Count, _Pval, _Al, 0, tag);
    }

    internal static unsafe void eji(ia* _First, uint _Count, ia* _Pval, std.rn* _Al) {
        std._Nonscalar_ptr_iterator_tag tag;
        std._Nonscalar_ptr_iterator_tag blank;

        tag = blank;
        ene(_First, _Count, _Pval, _Al, 0, tag);
    }

    /// <summary>
    /// Moves TriangleIndex elements through epl, using the std.rd allocator that sits 12 bytes into
    /// the std.ra container.
    /// </summary>
    internal static unsafe TriangleIndex* ejk(std.ra* self, TriangleIndex* _First, TriangleIndex* _Last, TriangleIndex* _Ptr) {
        std._Nonscalar_ptr_iterator_tag tag;
        std._Nonscalar_ptr_iterator_tag blank;

        tag = blank;
        return epl(_First, _Last, _Ptr, (std.rd*)((nint)self + 12), 0, tag);
    }

    /// <summary>
    /// Same copy as the 8-byte StdUninitializedMove, without the allocator and tag arguments. It
    /// returns _Dest plus the byte count.
    /// </summary>
    internal static unsafe long* ejl(long* _First, long* _Last, long* _Dest) {
        uint byteCount;

        byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 3) * 8);
        memmove((void*)_Dest, (void*)_First, byteCount);
        return (long*)((int)byteCount + (nint)_Dest);
    }

    internal static unsafe std.pi* AllocatorCopyConstruct(std.pi* self, std.rt* other) => self;

    internal static unsafe std.pm* AllocatorCopyConstruct(std.pm* self, std.rx* other) => self;

    internal static unsafe std.pr* AllocatorCopyConstruct(std.pr* self, std.sb* other) => self;

    /// <summary>
    /// Releases the ip.iq handle at offset 4, then frees self as well when bit 0 of flags is set.
    /// It returns self in both cases, but after a free that pointer must not be used.
    /// </summary>
    internal static unsafe void* ejt(ip.iq* self, uint flags) {
        uint handle;

        handle = (uint)*(int*)((nint)self + 4);
        if (handle != 0u) {
            etu(handle);
        }
        *(int*)((nint)self + 4) = 0;
        if ((flags & 1u) != 0u) {
            delete((void*)self);
        }
        return (void*)self;
    }

    /// <summary>
    /// Works like ejt for an lm value: the handle is released and cleared, and self is freed when
    /// bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* eju(lm* self, uint flags) {
        uint handle;
        lm* field;

        field = (lm*)((nint)self + 4);
        handle = (uint)*(int*)field;
        if (handle != 0u) {
            etu(handle);
        }
        *(int*)field = 0;
        if ((flags & 1u) != 0u) {
            delete((void*)self);
        }
        return (void*)self;
    }

    /// <summary>
    /// Same construction as the std.jd AllocatorConstructValue: zero the three words, copy through
    /// ekz, and run the paired placement delete on a throw.
    /// </summary>
    internal static unsafe void AllocatorConstruct(std.rr* self, std.jd* _Ptr, std.jd* _Val) {
        std.jd* target;

        target = _Ptr;
        bool constructed = false;
        try {
            if (_Ptr != null) {
                *(int*)_Ptr = 0;
                *(int*)((nint)_Ptr + 4) = 0;
                *(int*)((nint)_Ptr + 8) = 0;
                ekz(_Ptr, _Val);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Assigns _Right into self through ekz and returns self, so assignments can be chained.
    /// </summary>
    internal static unsafe std.jd* ejx(std.jd* self, std.jd* _Right) {
        ekz(self, _Right);
        return self;
    }

    /// <summary>
    /// std.hs, std.ht, std.hu and std.nd values need no cleanup, so their AllocatorDestroy
    /// overloads do nothing.
    /// </summary>
    internal static unsafe void AllocatorDestroy(std.qh* self, std.hs* _Ptr) {
    }

    /// <summary>
    /// Writes the componentwise negation of source into result and returns result. For example, (1,
    /// -2, 0) becomes (-1, 2, -0). Each component reads only its own slot, so source and result may
    /// be the same triple.
    /// </summary>
    internal static unsafe Point3DFloat* Point3Negate(Point3DFloat* source, Point3DFloat* result) {
        *(float*)result = -*(float*)source;
        *(float*)((nint)result + 4) = -*(float*)((nint)source + 4);
        *(float*)((nint)result + 8) = -*(float*)((nint)source + 8);
        return result;
    }

    /// <summary>
    /// Returns the address of double i, eight bytes per element, for example i = 2 gives an offset
    /// of 16. There is no range check, so i must be 0, 1 or 2 to stay inside the triple.
    /// </summary>
    internal static unsafe double* Point3ElementAt(Point3DDouble* vector, int i) => (double*)(i * 8 + (nint)vector);

    /// <summary>
    /// Returns offset + 2^depth + depth - 1. For example, depth 2 with offset 1 gives 1 + 4 + 2 - 1
    /// = 6. OctNodeCornerIndex adds the same amount, computed for depth - 1.
    /// </summary>
    internal static int BinaryNodeCornerIndex(int depth, int offset) => offset + ((1 << depth) + depth) - 1;

    internal static unsafe void AllocatorDestroy(std.qj* self, std.ht* _Ptr) {
    }

    internal static unsafe void AllocatorDestroy(std.ql* self, std.hu* _Ptr) {
    }

    /// <summary>
    /// The AllocatorConstruct and AllocatorDestroy overloads from here on repeat the steps of the
    /// AllocatorConstructValue and AllocatorDestroyValue overloads for the same value types.
    /// </summary>
    internal static unsafe void AllocatorConstruct(std.nx* self, ip.iz* _Ptr, ip.iz* _Val) {
        ip.iz* target;

        target = _Ptr;
        bool constructed = false;
        try {
            if (_Ptr != null) {
                efb(_Ptr, _Val);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Releases the ip.iz handle at offset 4 when it is nonzero and zeroes it, as in the matching
    /// AllocatorDestroyValue.
    /// </summary>
    internal static unsafe void AllocatorDestroy(std.nx* self, ip.iz* _Ptr) {
        uint handle;

        handle = (uint)*(int*)((nint)_Ptr + 4);
        if (handle != 0u) {
            etu(handle);
        }
        *(int*)((nint)_Ptr + 4) = 0;
    }

    /// <summary>
    /// Builds the ng value through cxs, with the same placement delete on a throw.
    /// </summary>
    internal static unsafe void AllocatorConstruct(std.nz* self, ng* _Ptr, ng* _Val) {
        ng* target;

        target = _Ptr;
        bool constructed = false;
        try {
            if (_Ptr != null) {
                cxs(_Ptr, _Val);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Destroys the ng value through doz with 0 as its second argument, like the matching
    /// AllocatorDestroyValue.
    /// </summary>
    internal static unsafe void AllocatorDestroy(std.nz* self, ng* _Ptr) => doz(_Ptr, 0);

    /// <summary>
    /// Zeroes the three words of the std.mv value before dxj copies in from _Val.
    /// </summary>
    internal static unsafe void AllocatorConstruct(std.ob* self, std.mv* _Ptr, std.mv* _Val) {
        std.mv* target;

        target = _Ptr;
        bool constructed = false;
        try {
            if (_Ptr != null) {
                *(int*)_Ptr = 0;
                *(int*)((nint)_Ptr + 4) = 0;
                *(int*)((nint)_Ptr + 8) = 0;
                dxj(_Ptr, _Val);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// As in the std.mv AllocatorDestroyValue, the stored elements are destroyed through djp before
    /// the buffer is freed.
    /// </summary>
    internal static unsafe void AllocatorDestroy(std.ob* self, std.mv* _Ptr) {
        if (*(int*)_Ptr != 0) {
            etz((std._Container_base0*)_Ptr);
            djp(_Ptr, *(int*)_Ptr, *(int*)((nint)_Ptr + 4));
            delete(*(int*)_Ptr);
        }
        *(int*)_Ptr = 0;
        *(int*)((nint)_Ptr + 4) = 0;
        *(int*)((nint)_Ptr + 8) = 0;
    }

    /// <summary>
    /// Builds the no value through dvk, with the same placement delete on a throw.
    /// </summary>
    internal static unsafe void AllocatorConstruct(std.od* self, no* _Ptr, no* _Val) {
        no* target;

        target = _Ptr;
        bool constructed = false;
        try {
            if (_Ptr != null) {
                dvk(_Ptr, _Val);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Releases the no handle at offset 4 when it is nonzero and clears it.
    /// </summary>
    internal static unsafe void AllocatorDestroy(std.od* self, no* _Ptr) {
        uint handle;
        no* field;

        field = (no*)((nint)_Ptr + 4);
        handle = (uint)*(int*)field;
        if (handle != 0u) {
            etu(handle);
        }
        *(int*)field = 0;
    }

    internal static unsafe void AllocatorDestroy(std.oh* self, std.nd* _Ptr) {
    }

    /// <summary>
    /// Zeroes the three words of the std.na value and then moves _Val in through VectorMoveAssign.
    /// </summary>
    internal static unsafe void AllocatorConstruct(std.oj* self, std.na* _Ptr, std.na* _Val) {
        std.na* target;

        target = _Ptr;
        bool constructed = false;
        try {
            if (_Ptr != null) {
                *(int*)_Ptr = 0;
                *(int*)((nint)_Ptr + 4) = 0;
                *(int*)((nint)_Ptr + 8) = 0;
                VectorMoveAssign(_Ptr, _Val);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Frees the std.na buffer after etz when the first word is nonzero, then clears all three
    /// words.
    /// </summary>
    internal static unsafe void AllocatorDestroy(std.oj* self, std.na* _Ptr) {
        if (*(int*)_Ptr != 0) {
            etz((std._Container_base0*)_Ptr);
            delete(*(int*)_Ptr);
        }
        *(int*)_Ptr = 0;
        *(int*)((nint)_Ptr + 4) = 0;
        *(int*)((nint)_Ptr + 8) = 0;
    }

    /// <summary>
    /// Zeroes the three words of the std.nu value and then copies _Val in through dya.
    /// </summary>
    internal static unsafe void AllocatorConstruct(std.ol* self, std.nu* _Ptr, std.nu* _Val) {
        std.nu* target;

        target = _Ptr;
        bool constructed = false;
        try {
            if (_Ptr != null) {
                *(int*)_Ptr = 0;
                *(int*)((nint)_Ptr + 4) = 0;
                *(int*)((nint)_Ptr + 8) = 0;
                dya(_Ptr, _Val);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Frees the std.nu buffer after etz when the first word is nonzero, then clears all three
    /// words so a repeated destroy does nothing.
    /// </summary>
    internal static unsafe void AllocatorDestroy(std.ol* self, std.nu* _Ptr) {
        if (*(int*)_Ptr != 0) {
            etz((std._Container_base0*)_Ptr);
            delete(*(int*)_Ptr);
        }
        *(int*)_Ptr = 0;
        *(int*)((nint)_Ptr + 4) = 0;
        *(int*)((nint)_Ptr + 8) = 0;
    }

    /// <summary>
    /// Copies one 8-byte value from _Val into a non-null _Ptr. If the copy throws, the paired
    /// placement delete runs.
    /// </summary>
    internal static unsafe void AllocatorConstruct(std.qc* self, long* _Ptr, long* _Val) {
        long* target;

        target = _Ptr;
        bool constructed = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }
}
