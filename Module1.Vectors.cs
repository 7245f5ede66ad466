/*
 * Gives typed helpers over raw 32-bit memory layouts plus numeric routines for an octree.
 * Vector-like structures hold three 4-byte addresses at offsets 0, 4 and 8: the first element, the
 * end of the used elements, and the end of storage. VectorSize, VectorCapacity and VectorGrowTo
 * derive counts from these addresses. Iterators store one 4-byte address, and each advance steps
 * by a fixed element size of 8, 16 or 20 bytes. The octree routines pack node keys, refine child
 * arrays recursively, evaluate spline weights and estimate sample depth and weight. Small
 * allocation, fill and copy helpers work on the same raw pointers.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
  /// <summary>
  /// Moves the stored address by _Off elements of 16 bytes, so _Off = 3 adds 48 and a negative _Off
  /// moves back. No range is checked. Returning b lets the call be chained.
  /// </summary>
  internal static unsafe std.he* VectorIteratorAdvance(std.he* b, int _Off)
  {
    *(int*)b = *(int*) b + _Off * 16;
    return b;
  }

  /// <summary>
  /// Compares only the stored 4-byte addresses. The construct helpers ignore _Pvector, so iterators
  /// from different containers compare equal whenever their addresses match.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorEqual(std.he* b, std.he* _Right) => *(int*) b == *(int*) _Right;

  /// <summary>
  /// Writes _Parg's address, cast to int, into the 4-byte slot that the advance and compare helpers
  /// read. _Pvector is not used.
  /// </summary>
  internal static unsafe std.hf* VectorIteratorConstruct(std.hf* b, std.nu* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  /// <summary>
  /// Same 16-byte stride as the std.he overload: _Off = -2 subtracts 32.
  /// </summary>
  internal static unsafe std.hf* VectorIteratorAdvance(std.hf* b, int _Off)
  {
    *(int*) b = *(int*) b + _Off * 16;
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorEqual(std.hf* b, std.hf* _Right) => *(int*) b == *(int*) _Right;

  internal static unsafe std.pt* VectorIteratorConstruct(std.pt* b, ip.iz* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  /// <summary>
  /// Shifting left by 3 multiplies by 8, so each step covers 8 bytes: _Off = 5 adds 40.
  /// </summary>
  internal static unsafe std.pt* VectorIteratorAdvance(std.pt* b, int _Off)
  {
    *(int*) b = *(int*) b + (_Off << 3);
    return b;
  }

  /// <summary>
  /// Inverse of VectorIteratorEqual for std.hg; both read only the first 4 bytes of each side.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorNotEqual(std.hg* b, std.hg* _Right) => *(int*) b != *(int*) _Right;

  internal static unsafe std.pu* VectorIteratorConstruct(std.pu* b, ng* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  /// <summary>
  /// Each step is 20 bytes, so _Off = 4 adds 80. This matches the 20-byte record that cxs clears
  /// and the 214748364 limit of AllocatorMaxSize(std.nz*).
  /// </summary>
  internal static unsafe std.pu* VectorIteratorAdvance(std.pu* b, int _Off)
  {
    *(int*) b = *(int*) b + _Off * 20;
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorNotEqual(std.hh* b, std.hh* _Right) => *(int*) b != *(int*) _Right;

  internal static unsafe std.pv* VectorIteratorConstruct(std.pv* b, std.mv* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  internal static unsafe std.pv* VectorIteratorAdvance(std.pv* b, int _Off)
  {
    *(int*) b = *(int*) b + _Off * 16;
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorNotEqual(std.hi* b, std.hi* _Right) => *(int*) b != *(int*) _Right;

  internal static unsafe std.px* VectorIteratorConstruct(std.px* b, no* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  internal static unsafe std.px* VectorIteratorAdvance(std.px* b, int _Off)
  {
    *(int*) b = *(int*) b + (_Off << 3);
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorNotEqual(std.hj* b, std.hj* _Right) => *(int*) b != *(int*) _Right;

  internal static unsafe std.py* VectorIteratorConstruct(std.py* b, std.nd* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  internal static unsafe std.py* VectorIteratorAdvance(std.py* b, int _Off)
  {
    *(int*) b = *(int*) b + _Off * 16;
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorNotEqual(std.hk* b, std.hk* _Right) => *(int*) b != *(int*) _Right;

  internal static unsafe std.pz* VectorIteratorConstruct(std.pz* b, std.na* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  internal static unsafe std.pz* VectorIteratorAdvance(std.pz* b, int _Off)
  {
    *(int*) b = *(int*) b + _Off * 16;
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorNotEqual(std.hl* b, std.hl* _Right) => *(int*) b != *(int*) _Right;

  /// <summary>
  /// Forwards _Count, with a null second argument, to ddb. b is not read.
  /// </summary>
  internal static unsafe ip** AllocatorAllocate(std.mt* b, uint _Count) => Module1.ddb(_Count, (int*) 0);

  /// <summary>
  /// 1073741823 is 2^30 - 1, the element count at which 4-byte elements reach 2^32 bytes.
  /// VectorMaxSize and the growth limit in VectorGrowTo use the same value.
  /// </summary>
  internal static unsafe uint AllocatorMaxSize(std.mt* b) => 1073741823U;

  /// <summary>
  /// Copies the first-element address at offset 0 of the vector into c, then returns c.
  /// </summary>
  internal static unsafe std.qe* VectorBegin(std.pj* b, std.qe* c)
  {
    *(int*) c = *(int*) b;
    return c;
  }

  /// <summary>
  /// Copies the end-of-used-elements address from offset 4 of the vector, so an empty vector gives
  /// the same value as VectorBegin.
  /// </summary>
  internal static unsafe std.qe* VectorEnd(std.pj* b, std.qe* c)
  {
    *(int*) c = *(int*) ((IntPtr) b + 4);
    return c;
  }

  /// <summary>
  /// Adds _Pos * 4 bytes to the first-element address, so _Pos = 3 gives first + 12. _Pos is not
  /// compared with VectorSize.
  /// </summary>
  internal static unsafe std.hs* VectorElementAt(std.pj* b, uint _Pos)
  {
    return (std.hs*) ((int) (_Pos * 4U) + *(int*) b);
  }

  /// <summary>
  /// Computes exactly what VectorElementAt(std.pj*) computes.
  /// </summary>
  internal static unsafe std.hs* exa(std.pj* b, uint _Pos)
  {
    return (std.hs*) ((int) (_Pos * 4U) + *(int*) b);
  }

  /// <summary>
  /// Passes the arguments to cuc unchanged; _Where is passed by value.
  /// </summary>
  internal static unsafe void VectorInsert(std.pj* b, std.hp _Where, uint _Count, std.hs* _Val) => Module1.cuc(b, _Where, _Count, _Val);

  internal static unsafe std.qf* VectorBegin(std.pn* b, std.qf* c)
  {
    *(int*) c = *(int*) b;
    return c;
  }

  internal static unsafe std.qf* VectorEnd(std.pn* b, std.qf* c)
  {
    *(int*) c = *(int*) ((IntPtr) b + 4);
    return c;
  }

  /// <summary>
  /// Same 4-byte indexing as the std.pj overload.
  /// </summary>
  internal static unsafe std.ht* VectorElementAt(std.pn* b, uint _Pos)
  {
    return (std.ht*) ((int) (_Pos * 4U) + *(int*) b);
  }

  internal static unsafe std.ht* exb(std.pn* b, uint _Pos)
  {
    return (std.ht*) ((int) (_Pos * 4U) + *(int*) b);
  }

  /// <summary>
  /// Forwards to cuf with the arguments unchanged.
  /// </summary>
  internal static unsafe void VectorInsert(std.pn* b, std.hq _Where, uint _Count, std.ht* _Val) => Module1.cuf(b, _Where, _Count, _Val);

  internal static unsafe std.qg* VectorBegin(std.ps* b, std.qg* c)
  {
    *(int*) c = *(int*) b;
    return c;
  }

  internal static unsafe std.qg* VectorEnd(std.ps* b, std.qg* c)
  {
    *(int*) c = *(int*) ((IntPtr) b + 4);
    return c;
  }

  /// <summary>
  /// Same 4-byte indexing as the std.pj overload, returning the address typed as std.hu*.
  /// </summary>
  internal static unsafe std.hu* VectorElementAt(std.ps* b, uint _Pos)
  {
    return (std.hu*) ((int) (_Pos * 4U) + *(int*) b);
  }

  internal static unsafe std.hu* exc(std.ps* b, uint _Pos)
  {
    return (std.hu*) ((int) (_Pos * 4U) + *(int*) b);
  }

  /// <summary>
  /// Forwards to cui with the arguments unchanged.
  /// </summary>
  internal static unsafe void VectorInsert(std.ps* b, std.hr _Where, uint _Count, std.hu* _Val) => Module1.cui(b, _Where, _Count, _Val);

  internal static unsafe ip.iz* AllocatorAllocate(std.nx* b, uint _Count) => Module1.ddf(_Count, (int*) 0);

  /// <summary>
  /// 2^29 - 1, the 8-byte counterpart of the 4-byte limit. It matches the 8-byte stride of the
  /// std.pt and std.hg iterators.
  /// </summary>
  internal static unsafe uint AllocatorMaxSize(std.nx* b) => 536870911U;

  internal static unsafe ng* AllocatorAllocate(std.nz* b, uint _Count) => Module1.ddg(_Count, (int*) 0);

  /// <summary>
  /// 4294967295 / 20 rounded down is 214748364, which lines up with the 20-byte iterator stride.
  /// </summary>
  internal static unsafe uint AllocatorMaxSize(std.nz* b) => 214748364U;

  internal static unsafe std.mv* AllocatorAllocate(std.ob* b, uint _Count) => Module1.ddh(_Count, (int*) 0);

  /// <summary>
  /// 2^28 - 1, the count at which 16-byte elements reach 2^32 bytes.
  /// </summary>
  internal static unsafe uint AllocatorMaxSize(std.ob* b) => 268435455U;

  internal static unsafe no* AllocatorAllocate(std.od* b, uint _Count) => Module1.ddi(_Count, (int*) 0);

  internal static unsafe uint AllocatorMaxSize(std.od* b) => 536870911U;

  /// <summary>
  /// Takes over _Right's three addresses and leaves _Right empty. Assigning a vector to itself
  /// returns at once; otherwise b's own storage would be freed and then copied back from _Right.
  /// </summary>
  internal static unsafe void VectorMoveAssign(std.na* b, std.na* _Right)
  {
    if ((IntPtr) b == (IntPtr) _Right)
      return;
    // Old storage is released only when b has a first element. etz runs before delete, and b's
    // three addresses are then zeroed before eub is called with both vectors.
    if (*(int*) b != 0)
    {
      Module1.etz((std._Container_base0*) b);
      Module1.delete((void*) *(int*) b);
    }
    *(int*) b = 0;
    *(int*) ((IntPtr) b + 4) = 0;
    *(int*) ((IntPtr) b + 8) = 0;
    // After eub, b takes all three addresses from _Right and _Right is zeroed. Without the
    // zeroing, both vectors would own the same buffer and it could be deleted twice.
    Module1.eub((std._Container_base0*) b, (std._Container_base0*) _Right);
    *(int*) b = *(int*) _Right;
    *(int*) ((IntPtr) b + 4) = *(int*) ((IntPtr) _Right + 4);
    *(int*) ((IntPtr) b + 8) = *(int*) ((IntPtr) _Right + 8);
    *(int*) _Right = 0;
    *(int*) ((IntPtr) _Right + 4) = 0;
    *(int*) ((IntPtr) _Right + 8) = 0;
  }

  /// <summary>
  /// Forwards to ddk with a null second argument. The matching size limit uses the 16-byte value.
  /// </summary>
  internal static unsafe std.nd* AllocatorAllocate(std.oh* b, uint _Count) => Module1.ddk(_Count, (int*) 0);

  internal static unsafe uint AllocatorMaxSize(std.oh* b) => 268435455U;

  /// <summary>
  /// Forwards to ddl with a null second argument.
  /// </summary>
  internal static unsafe std.na* AllocatorAllocate(std.oj* b, uint _Count) => Module1.ddl(_Count, (int*) 0);

  internal static unsafe uint AllocatorMaxSize(std.oj* b) => 268435455U;

  /// <summary>
  /// Performs no check, so mismatched iterators pass silently.
  /// </summary>
  internal static unsafe void VectorIteratorCompat(std.he* b, std.he* c)
  {
  }

  internal static unsafe void VectorIteratorCompat(std.hf* b, std.hf* c)
  {
  }

  /// <summary>
  /// Stores the address for an iterator that steps 8 bytes at a time, the same stride as std.pt.
  /// </summary>
  internal static unsafe std.hg* VectorIteratorConstruct(std.hg* b, ip.iz* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  internal static unsafe std.hg* VectorIteratorAdvance(std.hg* b, int _Off)
  {
    *(int*) b = *(int*) b + (_Off << 3);
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorEqual(std.hg* b, std.hg* _Right) => *(int*) b == *(int*) _Right;

  internal static unsafe std.hh* VectorIteratorConstruct(std.hh* b, ng* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  /// <summary>
  /// 20-byte stride, the same as VectorIteratorAdvance(std.pu*): _Off = 1 adds 20.
  /// </summary>
  internal static unsafe std.hh* VectorIteratorAdvance(std.hh* b, int _Off)
  {
    *(int*) b = *(int*) b + _Off * 20;
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorEqual(std.hh* b, std.hh* _Right) => *(int*) b == *(int*) _Right;

  internal static unsafe std.hi* VectorIteratorConstruct(std.hi* b, std.mv* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  internal static unsafe std.hi* VectorIteratorAdvance(std.hi* b, int _Off)
  {
    *(int*) b = *(int*) b + _Off * 16;
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorEqual(std.hi* b, std.hi* _Right) => *(int*) b == *(int*) _Right;

  internal static unsafe std.hj* VectorIteratorConstruct(std.hj* b, no* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  internal static unsafe std.hj* VectorIteratorAdvance(std.hj* b, int _Off)
  {
    *(int*) b = *(int*) b + (_Off << 3);
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorEqual(std.hj* b, std.hj* _Right) => *(int*) b == *(int*) _Right;

  internal static unsafe std.hk* VectorIteratorConstruct(std.hk* b, std.nd* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  internal static unsafe std.hk* VectorIteratorAdvance(std.hk* b, int _Off)
  {
    *(int*) b = *(int*) b + _Off * 16;
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorEqual(std.hk* b, std.hk* _Right) => *(int*) b == *(int*) _Right;

  /// <summary>
  /// Does the same work as the VectorIteratorConstruct overloads, for std.hl; _Pvector is ignored.
  /// </summary>
  internal static unsafe std.hl* ctx(std.hl* b, std.na* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  internal static unsafe std.hl* VectorIteratorAdvance(std.hl* b, int _Off)
  {
    *(int*) b = *(int*) b + _Off * 16;
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorEqual(std.hl* b, std.hl* _Right) => *(int*) b == *(int*) _Right;

  /// <summary>
  /// Has an empty body, so iterators inside the range are not tracked or invalidated.
  /// </summary>
  internal static unsafe void VectorOrphanRange(std.pj* b, std.hs* _First, std.hs* _Last)
  {
  }

  internal static unsafe void VectorOrphanRange(std.pn* b, std.ht* _First, std.ht* _Last)
  {
  }

  internal static unsafe void VectorOrphanRange(std.ps* b, std.hu* _First, std.hu* _Last)
  {
  }

  /// <summary>
  /// Returns c untouched. Nothing is read from b or copied into c.
  /// </summary>
  internal static unsafe std.of* VectorGetAllocator(std.na* b, std.of* c) => c;

  /// <summary>
  /// Equivalent to VectorIteratorAdvance with _Off = 1 on a 16-byte stride.
  /// </summary>
  internal static unsafe std.oy* VectorIteratorIncrement(std.oy* b)
  {
    *(int*) b = *(int*) b + 16;
    return b;
  }

  internal static unsafe void VectorIteratorCompat(std.hg* b, std.hg* c)
  {
  }

  internal static unsafe void VectorIteratorCompat(std.hh* b, std.hh* c)
  {
  }

  internal static unsafe void VectorIteratorCompat(std.hi* b, std.hi* c)
  {
  }

  internal static unsafe void VectorIteratorCompat(std.hj* b, std.hj* c)
  {
  }

  internal static unsafe void VectorIteratorCompat(std.hk* b, std.hk* c)
  {
  }

  internal static unsafe void VectorIteratorCompat(std.hl* b, std.hl* c)
  {
  }

  /// <summary>
  /// Stores _Parg's address in the iterator's 4-byte slot; _Pvector is unused.
  /// </summary>
  internal static unsafe std.qe* VectorIteratorConstruct(std.qe* b, std.hs* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorNotEqual(std.hp* b, std.hp* _Right) => *(int*) b != *(int*) _Right;

  /// <summary>
  /// Same as VectorIteratorConstruct for std.qf: only the address is stored.
  /// </summary>
  internal static unsafe std.qf* cut(std.qf* b, std.ht* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorNotEqual(std.hq* b, std.hq* _Right) => *(int*) b != *(int*) _Right;

  internal static unsafe std.qg* VectorIteratorConstruct(std.qg* b, std.hu* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorNotEqual(std.hr* b, std.hr* _Right) => *(int*) b != *(int*) _Right;

  /// <summary>
  /// The byte span from the first element to the end of storage, shifted right by 2, gives a count
  /// of 4-byte elements. A span of 40 bytes gives 10. An all-zero vector gives 0.
  /// </summary>
  internal static unsafe uint VectorCapacity(std.pj* b)
  {
    return (uint) (*(int*) ((IntPtr) b + 8) - *(int*) b >> 2);
  }

  /// <summary>
  /// Like VectorCapacity but measured to offset 4, the end of the used elements.
  /// </summary>
  internal static unsafe uint VectorSize(std.pj* b)
  {
    return (uint) (*(int*) ((IntPtr) b + 4) - *(int*) b >> 2);
  }

  /// <summary>
  /// Returns the same limit that VectorGrowTo checks against and that AllocatorMaxSize(std.qh*)
  /// reports.
  /// </summary>
  internal static unsafe uint VectorMaxSize(std.pj* b) => 1073741823U;

  /// <summary>
  /// New capacity for a request of _Count elements. Capacity grows by half, so 10 becomes 15,
  /// unless that would pass 1073741823, the limit VectorMaxSize reports; then grown is 0 and _Count
  /// alone decides. The larger value is returned, so a request of 20 against capacity 10 yields 20.
  /// </summary>
  internal static unsafe uint VectorGrowTo(std.pj* b, uint _Count)
  {
    uint capacity = (uint) (*(int*) ((IntPtr) b + 8) - *(int*) b >> 2);
    uint growth = capacity >> 1;
    uint grown;
    // The test subtracts before adding so that growth + capacity is never formed when it would
    // pass the limit. With capacity 800000000 and growth 400000000, the limit minus growth is
    // 673741823, which is less than the capacity, so grown is 0.
    if (1073741823U - growth >= capacity)
      grown = growth + capacity;
    else
      grown = 0U;
    uint result = grown;
    // A _Count above the limit is returned as it is; this method does not compare _Count with
    // VectorMaxSize.
    if (grown < _Count)
      result = _Count;
    return result;
  }

  /// <summary>
  /// dtk receives the allocator area at offset 12 of the vector. The returned address is one past
  /// the last filled element, so _Count = 5 gives _Ptr + 20.
  /// </summary>
  internal static unsafe std.hs* VectorUninitializedFill(std.pj* b, std.hs* _Ptr, uint _Count, std.hs* _Pval)
  {
    std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
    Module1.dtk(_Ptr, _Count, _Pval, (std.qh*) ((IntPtr) b + 12), 0, iteratorTag);
    return (std.hs*) ((IntPtr) _Ptr + (int) (_Count * 4U));
  }

  /// <summary>
  /// Has an empty body, so no per-element cleanup runs for this element type.
  /// </summary>
  internal static unsafe void VectorDestroy(std.pj* b, std.hs* c, std.hs* d)
  {
  }

  /// <summary>
  /// Frees _Ptr with delete; _Count and b are not used.
  /// </summary>
  internal static unsafe void AllocatorDeallocate(std.qh* b, std.hs* _Ptr, uint _Count) => Module1.delete((void*) _Ptr);

  /// <summary>
  /// Forwards to def with a null second argument.
  /// </summary>
  internal static unsafe std.hs* AllocatorAllocate(std.qh* b, uint _Count) => Module1.def(_Count, (int*) 0);

  /// <summary>
  /// Same byte-span formula as VectorCapacity(std.pj*), using 4-byte elements.
  /// </summary>
  internal static unsafe uint VectorCapacity(std.pn* b)
  {
    return (uint) (*(int*) ((IntPtr) b + 8) - *(int*) b >> 2);
  }

  internal static unsafe uint VectorSize(std.pn* b)
  {
    return (uint) (*(int*) ((IntPtr) b + 4) - *(int*) b >> 2);
  }

  internal static unsafe uint VectorMaxSize(std.pn* b) => 1073741823U;

  /// <summary>
  /// Same growth rule as VectorGrowTo: 10 grows to 15, and _Count wins when it is larger.
  /// </summary>
  internal static unsafe uint VectorGrowTo(std.pn* b, uint _Count)
  {
    // The same overflow-safe growth as the std.pj overload.
    uint capacity = (uint) (*(int*) ((IntPtr) b + 8) - *(int*) b >> 2);
    uint growth = capacity >> 1;
    uint grown;
    if (1073741823U - growth >= capacity)
      grown = growth + capacity;
    else
      grown = 0U;
    uint result = grown;
    if (grown < _Count)
      result = _Count;
    return result;
  }

  /// <summary>
  /// Like the std.pj overload, but passes the allocator at offset 12 to dtm.
  /// </summary>
  internal static unsafe std.ht* VectorUninitializedFill(std.pn* b, std.ht* _Ptr, uint _Count, std.ht* _Pval)
  {
    std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
    Module1.dtm(_Ptr, _Count, _Pval, (std.qj*) ((IntPtr) b + 12), 0, iteratorTag);
    return (std.ht*) ((IntPtr) _Ptr + (int) (_Count * 4U));
  }

  internal static unsafe void VectorDestroy(std.pn* b, std.ht* c, std.ht* d)
  {
  }

  /// <summary>
  /// Frees _Ptr with delete regardless of _Count.
  /// </summary>
  internal static unsafe void AllocatorDeallocate(std.qj* b, std.ht* _Ptr, uint _Count) => Module1.delete((void*) _Ptr);

  /// <summary>
  /// Forwards to deh with a null second argument.
  /// </summary>
  internal static unsafe std.ht* AllocatorAllocate(std.qj* b, uint _Count) => Module1.deh(_Count, (int*) 0);

  internal static unsafe uint VectorCapacity(std.ps* b)
  {
    return (uint) (*(int*) ((IntPtr) b + 8) - *(int*) b >> 2);
  }

  internal static unsafe uint VectorSize(std.ps* b)
  {
    return (uint) (*(int*) ((IntPtr) b + 4) - *(int*) b >> 2);
  }

  internal static unsafe uint VectorMaxSize(std.ps* b) => 1073741823U;

  /// <summary>
  /// Same growth rule as VectorGrowTo: 10 grows to 15, and _Count wins when it is larger.
  /// </summary>
  internal static unsafe uint VectorGrowTo(std.ps* b, uint _Count)
  {
    // Same computation as the std.pj overload: capacity 0 gives growth 0, so the result is _Count.
    uint capacity = (uint) (*(int*) ((IntPtr) b + 8) - *(int*) b >> 2);
    uint growth = capacity >> 1;
    uint grown;
    if (1073741823U - growth >= capacity)
      grown = growth + capacity;
    else
      grown = 0U;
    uint result = grown;
    if (grown < _Count)
      result = _Count;
    return result;
  }

  /// <summary>
  /// Passes the allocator at offset 12 to dto and returns _Ptr plus _Count * 4 bytes.
  /// </summary>
  internal static unsafe std.hu* VectorUninitializedFill(std.ps* b, std.hu* _Ptr, uint _Count, std.hu* _Pval)
  {
    std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
    Module1.dto(_Ptr, _Count, _Pval, (std.ql*) ((IntPtr) b + 12), 0, iteratorTag);
    return (std.hu*) ((IntPtr) _Ptr + (int) (_Count * 4U));
  }

  internal static unsafe void VectorDestroy(std.ps* b, std.hu* c, std.hu* d)
  {
  }

  internal static unsafe void AllocatorDeallocate(std.ql* b, std.hu* _Ptr, uint _Count) => Module1.delete((void*) _Ptr);

  /// <summary>
  /// Forwards to dej with a null second argument.
  /// </summary>
  internal static unsafe std.hu* AllocatorAllocate(std.ql* b, uint _Count) => Module1.dej(_Count, (int*) 0);

  /// <summary>
  /// Adds one 16-byte step, the same as VectorIteratorAdvance(std.he*, 1).
  /// </summary>
  internal static unsafe std.he* VectorIteratorIncrement(std.he* b)
  {
    *(int*) b = *(int*) b + 16;
    return b;
  }

  /// <summary>
  /// Stores the address for an iterator that is compared by address only.
  /// </summary>
  internal static unsafe std.hp* VectorIteratorConstruct(std.hp* b, std.hs* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorEqual(std.hp* b, std.hp* _Right) => *(int*) b == *(int*) _Right;

  internal static unsafe std.hq* VectorIteratorConstruct(std.hq* b, std.ht* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorEqual(std.hq* b, std.hq* _Right) => *(int*) b == *(int*) _Right;

  internal static unsafe std.hr* VectorIteratorConstruct(std.hr* b, std.hu* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) b = (int) _Parg;
    return b;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VectorIteratorEqual(std.hr* b, std.hr* _Right) => *(int*) b == *(int*) _Right;

  /// <summary>
  /// Shares the 2^30 - 1 limit with VectorMaxSize for 4-byte elements.
  /// </summary>
  internal static unsafe uint AllocatorMaxSize(std.qh* b) => 1073741823U;

  internal static unsafe uint AllocatorMaxSize(std.qj* b) => 1073741823U;

  internal static unsafe uint AllocatorMaxSize(std.ql* b) => 1073741823U;

  /// <summary>
  /// Performs no check, like the other VectorIteratorCompat overloads.
  /// </summary>
  internal static unsafe void VectorIteratorCompat(std.hp* b, std.hp* c)
  {
  }

  internal static unsafe void VectorIteratorCompat(std.hq* b, std.hq* c)
  {
  }

  internal static unsafe void VectorIteratorCompat(std.hr* b, std.hr* c)
  {
  }

  /// <summary>
  /// Packs a node key. Each coordinate from offset is masked by OctNodeOffsetMask and shifted by
  /// OctNodeOffsetShift3, OctNodeOffsetShift2 or OctNodeOffsetShift1, and the depth sits in the low
  /// bits under OctNodeDepthMask. OctreeSetFullDepth and OctreeGetSampleDepthAndWeight read the
  /// depth back as the key's low 32 bits masked by OctNodeDepthMask.
  /// </summary>
  internal static unsafe ulong OctNodeIndex(int depth, int* offset)
  {
    // Pairs the third int of offset with OctNodeOffsetShift3, the second with OctNodeOffsetShift2
    // and the first with OctNodeOffsetShift1. Each masked value is widened to ulong before
    // shifting, and the four parts are joined with OR.
    return (ulong) (*(int*) ((IntPtr) offset + 8) & OctNodeOffsetMask) << OctNodeOffsetShift3 | (ulong) (*(int*) ((IntPtr) offset + 4) & OctNodeOffsetMask) << OctNodeOffsetShift2 | (ulong) (*offset & OctNodeOffsetMask) << OctNodeOffsetShift1 | (ulong) (OctNodeDepthMask & depth);
  }

  /// <summary>
  /// Recursion goes down maxDepth levels. With maxDepth = 2, b and each of its eight children get
  /// child arrays. The 64 grandchildren are reached with 0 and return without expanding.
  /// </summary>
  internal static unsafe void OctNodeSetFullDepth(ip* b, int maxDepth)
  {
    if (maxDepth == 0)
      return;
    // A null child pointer at offset 12 triggers bwu(b) before the loop. The loop then reads that
    // pointer again on each pass.
    if (*(int*) ((IntPtr) b + 12) == 0)
      Module1.bwu(b);
    int childOffset = 0;
    do
    {
      Module1.OctNodeSetFullDepth((ip*) (*(int*) ((IntPtr) b + 12) + childOffset), maxDepth - 1);
      // Child records are 24 bytes apart, and 192 = 8 * 24, so eight children are visited.
      childOffset = childOffset + 24;
    }
    while (childOffset < 192);
  }

  /// <summary>
  /// Stops when the depth stored in the key's low bits is nonzero and that depth minus one is at
  /// least depth. With depth = 3, a stored depth of 4 stops, while a stored depth of 3 gets
  /// children and recurses. A stored depth of 0 does not end the recursion by itself.
  /// </summary>
  internal static unsafe void OctreeSetFullDepth(ip* node, int depth)
  {
    int nodeDepth = (int) *(long*) node & OctNodeDepthMask;
    if (nodeDepth != 0 && nodeDepth - 1 >= depth)
      return;
    if (*(int*) ((IntPtr) node + 12) == 0)
      Module1.bwu(node);
    int childOffset = 0;
    do
    {
      Module1.OctreeSetFullDepth((ip*) (*(int*) ((IntPtr) node + 12) + childOffset), depth);
      childOffset = childOffset + 24;
    }
    while ((uint) childOffset < 192U);
  }

  /// <summary>
  /// Each float is widened to double before it is squared, so the sum does not lose float
  /// precision. The point (1, 2, 2) gives 9.
  /// </summary>
  internal static unsafe double Point3SquareNorm(Point3DFloat* p)
  {
    double z = (double) *(float*) ((IntPtr) p + 8);
    return (double) *(float*) p * (double) *(float*) p + (double) *(float*) ((IntPtr) p + 4) * (double) *(float*) ((IntPtr) p + 4) + z * z;
  }

  /// <summary>
  /// Reciprocal of the summed squares of the weights PolynomialBSplineComponentValues gives at x =
  /// 0.5: 1/64 + 9/16 + 1/64 = 0.59375, so the result is about 1.6842.
  /// </summary>
  internal static double OctreeGetScaleValue()
  {
    double sum = 0.015625 + 9.0 / 16.0 + 0.015625;
    return 1.0 / sum;
  }

  /// <summary>
  /// Writes (1-x)^2/2, a middle weight and x^2/2 into values[0..2]; the three always sum to 1. At x
  /// = 0.25 the weights are 0.28125, 0.6875 and 0.03125.
  /// </summary>
  internal static unsafe void PolynomialBSplineComponentValues(double x, double* values)
  {
    double complement = 1.0 - x;
    *(double*) ((IntPtr) values + 8) = complement;
    // values[1] and values[2] first hold 1-x and x as scratch. The middle weight reads both before
    // the last slot is overwritten, so changing the order of the stores changes the result.
    double fraction = x;
    *(double*) ((IntPtr) values + 8 + 8) = fraction;
    *values = complement * *(double*) ((IntPtr) values + 8) * 0.5;
    *(double*) ((IntPtr) values + 8) = ((complement + 1.0) * *(double*) ((IntPtr) values + 8 + 8) + (fraction - 1.0 + 2.0) * *(double*) ((IntPtr) values + 8)) * 0.5;
    *(double*) ((IntPtr) values + 16) = x * 0.5 * *(double*) ((IntPtr) values + 16);
  }

  /// <summary>
  /// bxx is first evaluated at node. At the end, *weight is overwritten on both paths with
  /// 4^-depth, so the bxx value survives only as an input to the depth.
  /// </summary>
  internal static unsafe void OctreeGetSampleDepthAndWeight(gp* b, jt* densityWeights, ip* node, Point3DFloat position, lb* weightKey, float* depth, float* weight)
  {
    ip* current = node;
    float nodeWeight = Module1.bxx(b, densityWeights, node, position, weightKey);
    *weight = nodeWeight;
    // With a weight of 1 or more, depth is log base 4 of the weight plus the stored depth minus
    // one. A weight of 16 at stored depth 5 gives 2 + 4 = 6, and the final weight is 4^-6.
    if (nodeWeight >= 1f)
    {
      float logWeight = (float) Math.Log((double) nodeWeight);
      *depth = (float) (logWeight / Math.Log(4.0) + (((int) *(long*) node & OctNodeDepthMask) - 1));
    }
    else
    {
      // Otherwise the method climbs through the address at offset 8 until bxx gives at least 1 or
      // that address is 0. It then interpolates between the last two weights on a log scale.
      float currentWeight = nodeWeight;
      float previousWeight = currentWeight;
      if (currentWeight < 1f)
      {
        do
        {
          // The address at offset 8 is read as uint; a value of 0 ends the climb with current left
          // at the last node reached.
          uint parent = (uint) *(int*) ((IntPtr) current + 8);
          if (parent == 0U)
            break;
          current = (ip*) parent;
          previousWeight = currentWeight;
          currentWeight = Module1.bxx(b, densityWeights, current, position, weightKey);
        }
        while (currentWeight < 1f);
      }
      float logCurrent = (float) Math.Log((double) currentWeight);
      // Suppose the node's weight is 0.5 and its parent's is 2 at stored depth 4. Then ln 2 /
      // ln(2/0.5) = 0.5, the depth is 3.5 and the weight is 4^-3.5 = 1/128.
      float logRatio = (float) Math.Log((double) (float) ((double) currentWeight / (double) previousWeight));
      *depth = (float) ((float) (((int) *(long*) current & OctNodeDepthMask) - 1) + (double) logCurrent / (double) logRatio);
    }
    *weight = (float) Math.Pow(4.0, -(double) *depth);
  }

  /// <summary>
  /// Multiplies by a float reciprocal, so results can differ from direct division in the last bit.
  /// r = 0 gives an infinite reciprocal. Each component of b is read before the same component of c
  /// is written, so b and c may be the same point.
  /// </summary>
  internal static unsafe Point3DFloat* Point3Divide(Point3DFloat* b, Point3DFloat* c, float r)
  {
    float inverse = (float) (1.0 / r);
    *(float*) c = (float) ((double) *(float*) b * (double) inverse);
    *(float*) ((IntPtr) c + 4) = (float) ((double) *(float*) ((IntPtr) b + 4) * (double) inverse);
    *(float*) ((IntPtr) c + 8) = (float) ((double) *(float*) ((IntPtr) b + 8) * (double) inverse);
    return c;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool OctreeIsInsetBy3(int d, int x, int y, int z)
  {
    // The grid has 2^(d-1) cells per side, and each coordinate must lie in [3, side - 3). With d =
    // 4 the limit is 5, so only 3 and 4 pass. d <= 0 returns false, and for d = 1 no coordinate
    // passes.
    int level = d - 1;
    if (level >= 0)
    {
      int limit = (1 << level) - 3;
      return x >= 3 && x < limit && y >= 3 && y < limit && z >= 3 && z < limit;
    }
    return false;
  }

  internal static unsafe double UpSampleEvaluatorValue(my.UpSampleEvaluator* b, int pIdx, int cIdx)
  {
    // offset is the child index relative to twice the parent index. Casting offset + 1 to uint
    // limits offset to -1..2: -2 becomes 4294967295 and 3 becomes 4, and both are rejected.
    int offset = cIdx - (pIdx << 1);
    if (cIdx >= 0 && pIdx >= 0)
    {
      int evaluatorDepth = *(int*) b;
      // Both indices must lie inside their level: cIdx below 2^(depth+1) and pIdx below 2^depth.
      // The doubles start at byte 16, in groups of four selected through dgi. Any rejected input
      // returns 0.0.
      if (cIdx < 1 << evaluatorDepth + 1 && pIdx < 1 << evaluatorDepth && (uint) (offset + 1) <= 3U)
        return *(double*) ((IntPtr) b + 16 + (Module1.dgi(evaluatorDepth, pIdx) * 4 + offset) * 8);
    }
    return 0.0;
  }

  /// <summary>
  /// Subtraction binds tighter than the shift, so depth 5 gives 1 &lt;&lt; 4 = 16. Depth 0 gives a
  /// shift count of -1, which C# masks to 31, giving int.MinValue.
  /// </summary>
  internal static int OctreeCellsPerSide(int depth) => 1 << depth - 1;

  /// <summary>
  /// r is narrowed to float first. Each product is then formed in double and narrowed back to
  /// float.
  /// </summary>
  internal static unsafe Point3DFloat* Point3Multiply(Point3DFloat* b, Point3DFloat* c, double r)
  {
    float scale = (float) r;
    *(float*) c = (float) ((double) *(float*) b * (double) scale);
    *(float*) ((IntPtr) c + 4) = (float) ((double) *(float*) ((IntPtr) b + 4) * (double) scale);
    *(float*) ((IntPtr) c + 8) = (float) ((double) *(float*) ((IntPtr) b + 8) * (double) scale);
    return c;
  }

  /// <summary>
  /// Zeroes the byte at offset 0 and the four ints at offsets 4 to 16, 20 bytes in all. Bytes 1 to
  /// 3 are left as they were.
  /// </summary>
  internal static unsafe ng* cxs(ng* b)
  {
    *(sbyte*) b = (sbyte) 0;
    *(int*) ((IntPtr) b + 4) = 0;
    *(int*) ((IntPtr) b + 8) = 0;
    *(int*) ((IntPtr) b + 12) = 0;
    *(int*) ((IntPtr) b + 16) = 0;
    return b;
  }

  /// <summary>
  /// Forwards b to doz with a null second argument.
  /// </summary>
  internal static unsafe void cxt(ng* b) => Module1.doz(b, (int*) 0);

  /// <summary>
  /// Stores the three doubles at offsets 0, 8 and 16, then returns b for chaining.
  /// </summary>
  internal static unsafe Point3DDouble* Point3Construct(Point3DDouble* b, double v0, double v1, double v2)
  {
    *(double*) b = v0;
    *(double*) ((IntPtr) b + 8) = v1;
    *(double*) ((IntPtr) b + 16) = v2;
    return b;
  }

  /// <summary>
  /// Same as OctreeIsInsetBy3 with a margin of 1. With d = 4 the limit is 7, so coordinates 1 to 6
  /// pass.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool OctreeIsInsetBy1(int d, int x, int y, int z)
  {
    int level = d - 1;
    if (level >= 0)
    {
      int limit = (1 << level) - 1;
      return x >= 1 && x < limit && y >= 1 && y < limit && z >= 1 && z < limit;
    }
    return false;
  }

  /// <summary>
  /// Adds (depth + 1) * 108 to the int at offset 4 of key, so depth 0 gives that base plus 108.
  /// </summary>
  internal static unsafe ip.it* cyf(ip.ir* key, int depth)
  {
    return (ip.it*) ((depth + 1) * 108 + *(int*) ((IntPtr) key + 4));
  }

  /// <summary>
  /// size &lt;&lt; 3 is uint arithmetic, and shifts never raise overflow, so a size of 2^29 or more
  /// wraps to a smaller byte count. name is ignored.
  /// </summary>
  internal static unsafe long* AllocPointerLong(uint size, sbyte* name) => (long*) Module1.malloc(size << 3);

  internal static unsafe sbyte* AllocPointerByte(uint size, sbyte* name) => (sbyte*) Module1.malloc(size);

  /// <summary>
  /// 40 bytes per record; name is not used.
  /// </summary>
  internal static unsafe gp.FaceEdges* AllocPointerFaceEdges(uint size, sbyte* name) => (gp.FaceEdges*) Module1.malloc(size * 40U);

  /// <summary>
  /// 12 bytes per point, the three floats that Point3SquareNorm reads at offsets 0, 4 and 8.
  /// </summary>
  internal static unsafe Point3DFloat* AllocPointerPoint3(uint size, sbyte* name) => (Point3DFloat*) Module1.malloc(size * 12U);

  /// <summary>
  /// Returns a default tag value; neither argument is read.
  /// </summary>
  internal static unsafe std._Nonscalar_ptr_iterator_tag StdPtrCategory(std.gj* b, int** c)
  {
    return default(std._Nonscalar_ptr_iterator_tag);
  }

  /// <summary>
  /// Has an empty body, so no cleanup runs for the value at _Pdest.
  /// </summary>
  internal static unsafe void AllocatorDestroyValue(std.ke* _Alval, kq* _Pdest)
  {
  }

  internal static unsafe void AllocatorDestroyValue(std.kg* _Alval, Point3DFloat* _Pdest)
  {
  }

  internal static unsafe void AllocatorDestroyValue(std.kr* _Alval, gp.gq* _Pdest)
  {
  }

  /// <summary>
  /// Returns _Arg unchanged.
  /// </summary>
  internal static unsafe float* StdForward(float* _Arg) => _Arg;

  /// <summary>
  /// Copies *_Val into *_Ptr when _Ptr is not null. A null _Ptr skips the copy but still counts as
  /// constructed. The finally block calls delete only if the copy threw before constructed was set.
  /// </summary>
  internal static unsafe void AllocatorConstruct(std.ki* b, float* _Ptr, float* _Val)
  {
    float* target = _Ptr;
    bool constructed = false;
    try
    {
      if (_Ptr == null)
      {
        constructed = true;
      }
      else
      {
        *_Ptr = *_Val;
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
        Module1.delete((void*) target, (void*) _Ptr);
    }
  }

  /// <summary>
  /// Returns _Arg unchanged.
  /// </summary>
  internal static unsafe float* StdMove(float* _Arg) => _Arg;

  /// <summary>
  /// Returns a null pointer of the same type; b is not read.
  /// </summary>
  internal static unsafe CoredVertexIndex* StdValType(CoredVertexIndex* b) => (CoredVertexIndex*) 0;

  internal static unsafe std._Nonscalar_ptr_iterator_tag StdPtrCategory(
    CoredVertexIndex* b,
    CoredVertexIndex* c)
  {
    return default(std._Nonscalar_ptr_iterator_tag);
  }

  internal static unsafe int* StdUnchecked(int* _Src) => _Src;

  /// <summary>
  /// Writes *_Val into every int from _First up to but not including _Last, rereading *_Val on each
  /// pass. Equal bounds write nothing. _Last must be reachable from _First in 4-byte steps, or the
  /// loop does not stop at it.
  /// </summary>
  internal static unsafe void StdFill(int* _First, int* _Last, int* _Val)
  {
    if (_First == _Last)
      return;
    do
    {
      *_First = *_Val;
      _First = (int*) ((IntPtr) _First + 4);
    }
    while (_First != _Last);
  }

  internal static unsafe int* StdCopyBackward(
    int* _First,
    int* _Last,
    int* _Dest,
    std._Scalar_ptr_iterator_tag __unnamed003)
  {
    // The byte count is the whole number of ints between _First and _Last, times 4. With _First at
    // 0x100 and _Last at 0x110, that is 16 bytes.
    uint count = (uint) (((int) _Last - (int) _First >> 2) * 4);
    int* dest = (int*) ((IntPtr) _Dest - (int) count);
    // memmove copes with overlapping ranges, so the block can shift toward higher addresses within
    // one buffer. With _Dest at 0x200, the 16 bytes land at 0x1F0, and that start address is
    // returned.
    Module1.memmove((void*) dest, (void*) _First, count);
    return dest;
  }

  /// <summary>
  /// Returns a null pointer typed as ip.iq*; the argument is not read.
  /// </summary>
  internal static unsafe ip.iq* StdValType(ip.iq* b) => (ip.iq*) 0;

  /// <summary>
  /// Returns a default tag; both arguments are ignored.
  /// </summary>
  internal static unsafe std._Nonscalar_ptr_iterator_tag StdPtrCategory(ip.iq* b, ip.iq* c)
  {
    return default(std._Nonscalar_ptr_iterator_tag);
  }

  internal static unsafe lm* StdValType(lm* b) => (lm*) 0;

  internal static unsafe std._Nonscalar_ptr_iterator_tag StdPtrCategory(lm* b, lm* c)
  {
    return default(std._Nonscalar_ptr_iterator_tag);
  }

  /// <summary>
  /// Returns a null pointer typed as gp.gr*.
  /// </summary>
  internal static unsafe gp.gr* StdValType(gp.gr* b) => (gp.gr*) 0;

  internal static unsafe std._Nonscalar_ptr_iterator_tag StdPtrCategory(
    gp.gr* b,
    gp.gr* c)
  {
    return default(std._Nonscalar_ptr_iterator_tag);
  }

  /// <summary>
  /// Returns a null pointer typed as gp.gs*; b is not read.
  /// </summary>
  internal static unsafe gp.gs* StdValType(gp.gs* b) => (gp.gs*) 0;

  internal static unsafe std._Nonscalar_ptr_iterator_tag StdPtrCategory(
    gp.gs* b,
    gp.gs* c)
  {
    return default(std._Nonscalar_ptr_iterator_tag);
  }
}
