partial class Module1
{
    /// <summary>
    /// Copies one OneLaserLine record into another field by field and returns the destination a.
    /// The float at offset 0, the byte at 4 and the double at 8 are assigned directly. Bytes 5 to 7
    /// of a are not written. The region from 16 up to 72 goes through eja. Everything from 72 on is
    /// copied as fixed-size arrays.
    /// </summary>
    internal unsafe static OneLaserLine* OneLaserLineCopy(OneLaserLine* a, OneLaserLine* b)
    {
        *(float*)a = *(float*)b;
        *((byte*)a + (int)4) = *((byte*)b + (int)4);
        *(double*)((byte*)a + (int)8) = *(double*)((byte*)b + (int)8);
        // eja takes the destination first. No other write in this method touches bytes 16 through
        // 71.
        Module1.eja((cv.Mat*)((byte*)a + (int)16), (cv.Mat*)((byte*)b + (int)16));
        // 5760 floats starting at 72 fill 23040 bytes, so this block ends exactly at 23112, where
        // the byte block begins.
        for (uint i = 0U; i < 5760U; i = i + 1U) {
            *(float*)((byte*)a + 72 + (int)(i * 4U)) = *(float*)((byte*)b + 72 + (int)(i * 4U));
        }
        // 1920 single bytes from 23112 end at 25032, the start of the next float block.
        for (uint zero = 0U; zero < 1920U; zero = zero + 1U) {
            *(byte*)((byte*)a + (int)23112 + zero) = *(byte*)((byte*)b + (int)23112 + zero);
        }
        // 5760 floats from 25032 take 23040 bytes and end at 48072.
        for (uint i = 0U; i < 5760U; i = i + 1U) {
            *(float*)((byte*)a + 25032 + (int)(i * 4U)) = *(float*)((byte*)b + 25032 + (int)(i * 4U));
        }
        // 3840 floats from 48072 take 15360 bytes and end at 63432.
        for (uint zero = 0U; zero < 3840U; zero = zero + 1U) {
            *(float*)((byte*)a + 48072 + (int)(zero * 4U)) = *(float*)((byte*)b + 48072 + (int)(zero * 4U));
        }
        // Each of the last three blocks is 1920 floats, or 7680 bytes: 63432 to 71112, 71112 to
        // 78792 and 78792 to 86472. Copying stops at byte 86472.
        for (uint zero = 0U; zero < 1920U; zero = zero + 1U) {
            *(float*)((byte*)a + 63432 + (int)(zero * 4U)) = *(float*)((byte*)b + 63432 + (int)(zero * 4U));
        }
        for (uint zero = 0U; zero < 1920U; zero = zero + 1U) {
            *(float*)((byte*)a + 71112 + (int)(zero * 4U)) = *(float*)((byte*)b + 71112 + (int)(zero * 4U));
        }
        for (uint zero = 0U; zero < 1920U; zero = zero + 1U) {
            *(float*)((byte*)a + 78792 + (int)(zero * 4U)) = *(float*)((byte*)b + 78792 + (int)(zero * 4U));
        }
        // Returning the destination lets a call be used where the target pointer is needed.
        return a;
    }
    /// <summary>
    /// Both arguments are ignored and a default tag value is returned. The value carries no data;
    /// only its type matters when it is passed on, as StdUninitializedFillN does.
    /// </summary>
    internal unsafe static std._Nonscalar_ptr_iterator_tag StdPtrCategory(std.ka* a, fPointXYZ** b)
    {
        // The default value is all the caller gets, whatever a and b point to.
        std._Nonscalar_ptr_iterator_tag zero = default(std._Nonscalar_ptr_iterator_tag);
        return zero;
    }
    /// <summary>
    /// Returns the same pointer unchanged; it only passes the argument through.
    /// </summary>
    internal unsafe static ply_vertex_* StdForward(ply_vertex_* _Arg)
    {
        ply_vertex_* a = _Arg;
        return a;
    }
    internal unsafe static ply_face_* StdForward(ply_face_* _Arg)
    {
        ply_face_* a = _Arg;
        return a;
    }
    /// <summary>
    /// The chain AllocatorDestroy then StdDestroy ends in an empty method for cv.ko, so no
    /// per-element work is done here.
    /// </summary>
    internal unsafe static void AllocatorDestroyValue(std.mq* _Alval, cv.ko* _Pdest)
    {
        Module1.AllocatorDestroy(_Alval, _Pdest);
    }
    /// <summary>
    /// For ply_vertex_ the chain ends in an empty StdDestroy, so the element's storage is left
    /// untouched.
    /// </summary>
    internal unsafe static void AllocatorDestroyValue(std.mk* _Alval, ply_vertex_* _Pdest)
    {
        Module1.AllocatorDestroy(_Alval, _Pdest);
    }
    /// <summary>
    /// For ply_face_ the chain likewise ends in an empty StdDestroy.
    /// </summary>
    internal unsafe static void AllocatorDestroyValue(std.mm* _Alval, ply_face_* _Pdest)
    {
        Module1.AllocatorDestroy(_Alval, _Pdest);
    }
    /// <summary>
    /// The argument is ignored and a null pointer of the element type is returned. Only its static
    /// type is used, as a marker to pick an overload.
    /// </summary>
    internal unsafe static OneLaserLine* StdValType(OneLaserLine* a)
    {
        OneLaserLine* zero = null;
        return zero;
    }
    internal unsafe static OneLaserLine* StdForward(OneLaserLine* _Arg)
    {
        OneLaserLine* a = _Arg;
        return a;
    }
    /// <summary>
    /// Unlike the other element types, this chain reaches real work: StdDestroy calls the deleting
    /// destructor for the record.
    /// </summary>
    internal unsafe static void AllocatorDestroyValue(std.mo* _Alval, OneLaserLine* _Pdest)
    {
        Module1.AllocatorDestroy(_Alval, _Pdest);
    }
    internal unsafe static cv.ko* StdForward(cv.ko* _Arg)
    {
        cv.ko* a = _Arg;
        return a;
    }
    /// <summary>
    /// Null typed marker for ply_vertex_; the argument is not read.
    /// </summary>
    internal unsafe static ply_vertex_* StdValType(ply_vertex_* a)
    {
        ply_vertex_* zero = null;
        return zero;
    }
    /// <summary>
    /// Null typed marker for ply_face_; the argument is not read.
    /// </summary>
    internal unsafe static ply_face_* StdValType(ply_face_* a)
    {
        ply_face_* zero = null;
        return zero;
    }
    /// <summary>
    /// The allocator argument a is not used; only the element pointer goes on.
    /// </summary>
    internal unsafe static void AllocatorDestroy(std.mk* a, ply_vertex_* _Ptr)
    {
        Module1.StdDestroy(_Ptr);
    }
    internal unsafe static void AllocatorDestroy(std.mm* a, ply_face_* _Ptr)
    {
        Module1.StdDestroy(_Ptr);
    }
    internal unsafe static void AllocatorDestroy(std.mo* a, OneLaserLine* _Ptr)
    {
        Module1.StdDestroy(_Ptr);
    }
    internal unsafe static void AllocatorDestroy(std.mq* a, cv.ko* _Ptr)
    {
        Module1.StdDestroy(_Ptr);
    }
    /// <summary>
    /// Nothing is done for ply_vertex_ elements, so their fields need no cleanup on destruction.
    /// </summary>
    internal unsafe static void StdDestroy(ply_vertex_* _Ptr)
    {
        return;
    }
    internal unsafe static void StdDestroy(ply_face_* _Ptr)
    {
        return;
    }
    /// <summary>
    /// The allocator still owns the element storage, so the flag passed must keep bit 0 clear.
    /// </summary>
    internal unsafe static void StdDestroy(OneLaserLine* _Ptr)
    {
        // Passing 0 skips the delete branch in the deleting destructor.
        Module1.OneLaserLineDeletingDestructor(_Ptr, 0U);
        return;
    }
    internal unsafe static void StdDestroy(cv.ko* _Ptr)
    {
        return;
    }
    /// <summary>
    /// Runs fmb on the record and frees the memory only when bit 0 of b is set. StdDestroy for a
    /// OneLaserLine passes 0, so records are destroyed in place without freeing.
    /// </summary>
    internal unsafe static void* OneLaserLineDeletingDestructor(OneLaserLine* a, uint b)
    {
        // fmb runs first, before any release, so it always sees live memory.
        Module1.fmb(a);
        // Any odd b, such as 1 or 3, also frees the block.
        if ((b & 1U) != 0U) {
            Module1.delete((void*)a);
        }
        // a is returned even after it has been freed. When bit 0 was set, callers may only compare
        // the returned pointer, not read through it.
        void* pVoid = (void*)a;
        return pVoid;
    }
    /// <summary>
    /// Builds a two-dimensional matrix header over caller-owned memory in a 32-bit layout. Every
    /// pointer is stored in a 4-byte slot. Offsets 16 and 24 both receive data. The words at 20,
    /// 28, 32 and 36 start at zero; 28 and 32 are filled in at the end.
    /// </summary>
    internal unsafe static cv.Mat* CvMatConstruct(cv.Mat* a, int rows, int cols, int type, void* data, uint step)
    {
        *(int*)a = (type & 4095) + 1124007936;
        *(int*)((byte*)a + (int)4) = 2;
        *(int*)((byte*)a + (int)8) = rows;
        *(int*)((byte*)a + (int)12) = cols;
        *(int*)((byte*)a + (int)16) = (int)data;
        *(int*)((byte*)a + (int)20) = 0;
        *(int*)((byte*)a + (int)24) = (int)data;
        *(int*)((byte*)a + (int)28) = 0;
        *(int*)((byte*)a + (int)32) = 0;
        *(int*)((byte*)a + (int)36) = 0;
        // ejg receives the header slot at 40 and the address of the rows field. The rows and cols
        // words must already be stored here.
        Module1.ejg((cv.Mat.MSize*)((byte*)a + (int)40), (int*)((byte*)a + (int)8));
        // ejh prepares the slot at 44. This must run before eji writes its entries 0 and 1 below.
        Module1.ejh((cv.Mat.MStep*)((byte*)a + (int)44));
        // Element size in bytes: the channel count, taken from bits 3 to 11 of type plus one, is
        // shifted left by a 2-bit field. That field is selected from the constant 47696 by the low
        // three bits of type.
        uint num = (uint)((((type & 4088) >> 3) + 1) << ((47696 >> ((type & 7) * 2)) & 3));
        // Packed row width. For example, cols 4 with an element size of 4 gives 16 bytes.
        uint num1 = (uint)*(int*)((byte*)a + (int)12) * num;
        // A step of 0 means rows are packed, so step becomes the row width and bit 16384 is set in
        // the header word.
        if (step == 0U) {
            step = num1;
            *(int*)a = *(int*)a | 16384;
        }
        else {
            // With one row the given step cannot matter, so it is replaced by the packed width. A
            // 1-row matrix with step 20 and width 16 therefore gets step 16 and the bit.
            if (*(int*)((byte*)a + (int)8) == 1) {
                step = num1;
            }
            // With several rows the bit is set only when step equals the packed width. Rows 3,
            // width 16, step 20 leave it clear.
            int num2 = ((step != num1) ? 0 : 16384);
            *(int*)a = *(int*)a | num2;
        }
        *(int*)Module1.eji((cv.Mat.MStep*)((byte*)a + (int)44), 0) = (int)step;
        *(int*)Module1.eji((cv.Mat.MStep*)((byte*)a + (int)44), 1) = (int)num;
        *(int*)((byte*)a + (int)32) = *(int*)((byte*)a + (int)24) + (int)step * *(int*)((byte*)a + (int)8);
        *(int*)((byte*)a + (int)28) = *(int*)((byte*)a + (int)32) - (int)step + (int)num1;
        // Worked example with rows 3, width 16 and step 20. The word at 32 is data + 60, and the
        // word at 28 is data + 60 - 20 + 16 = data + 56. With step 0 both words become data + 48.
        return a;
    }
    /// <summary>
    /// The byte is reinterpreted as sbyte with the same bits. A value such as 200 is passed on as
    /// -56 to the sbyte overload.
    /// </summary>
    internal unsafe static std.at* OstreamInsertChar(std.at* _Ostr, byte _Ch)
    {
        std.at* atPointer = Module1.OstreamInsertChar(_Ostr, (sbyte)_Ch);
        return atPointer;
    }
    /// <summary>
    /// Writes 1 into the first byte and 0 into the second byte, then returns the same pointer.
    /// </summary>
    internal unsafe static Json.Features* JsonFeaturesConstruct(Json.Features* a)
    {
        *(sbyte*)a = 1;
        *((sbyte*)a + (int)1) = 0;
        return a;
    }
    /// <summary>
    /// Constructs the object in place, so the result is exactly what JsonFeaturesConstruct writes.
    /// </summary>
    internal unsafe static Json.Features* JsonFeaturesAll(Json.Features* a)
    {
        Module1.JsonFeaturesConstruct(a);
        Json.Features* feature = a;
        return feature;
    }
    /// <summary>
    /// True when c equals at least one of the four candidates. Repeated candidates are allowed. For
    /// example, c = ',' with c3 = ',' gives true.
    /// </summary>
    internal unsafe static bool JsonReaderIn(sbyte c, sbyte c1, sbyte c2, sbyte c3, sbyte c4)
    {
        int num;
        if (c != c1 && c != c2 && c != c3 && c != c4) {
            num = 0;
        }
        else {
            num = 1;
        }
        bool flag = num != 0;
        return flag;
    }
    /// <summary>
    /// Same test as the four-candidate overload with a fifth candidate added.
    /// </summary>
    internal unsafe static bool JsonReaderIn(sbyte c, sbyte c1, sbyte c2, sbyte c3, sbyte c4, sbyte c5)
    {
        int num;
        if (c != c1 && c != c2 && c != c3 && c != c4 && c != c5) {
            num = 0;
        }
        else {
            num = 1;
        }
        bool flag = num != 0;
        return flag;
    }
    /// <summary>
    /// Scans the half-open range [begin, end) for a byte of 10 or 13. An empty or inverted range
    /// returns false without reading any byte.
    /// </summary>
    internal unsafe static bool JsonContainsNewLine(sbyte* begin, sbyte* end)
    {
        while ((begin < end) && !((*begin == 10) || (*begin == 13))) {
            begin = begin + 1;
        }
        // The test is repeated because the loop also stops when begin reaches end. In that case no
        // newline was found and the result is false.
        bool flag = ((begin < end) && ((*begin == 10) || (*begin == 13))) ? true : false;
        return flag;
    }
    /// <summary>
    /// The stack is treated as the deque stored at its own address, so destroying it means
    /// destroying that deque.
    /// </summary>
    internal unsafe static void StackDestroy(std.nm* a)
    {
        Module1.gkr((std.np*)a);
    }
    internal unsafe static bool JsonReaderParse(Json.Reader* a, std.basic_string* document, Json.Value* root, bool collectComments)
    {
        // document is given to fyj together with the reader's own string at offset 48. Parsing
        // then runs over that member string, not over document.
        Module1.fyj((std.basic_string*)((byte*)a + (int)48), document);
        sbyte* pointer = Module1.fxv((std.basic_string*)((byte*)a + (int)48));
        // The end pointer is the begin pointer from fxv plus the count returned by frp, both taken
        // from the member string.
        sbyte* pointer1 = pointer + (int)Module1.frp((std.basic_string*)((byte*)a + (int)48));
        // Returns the result of the pointer-range overload, with root and collectComments passed
        // through unchanged.
        bool flag = Module1.JsonReaderParse(a, pointer, pointer1, root, collectComments);
        return flag;
    }
    internal unsafe static void JsonReaderSkipCommentTokens(Json.Reader* a, Json.Reader.Token* token)
    {
        // When the byte at 124 is nonzero, gjg is called repeatedly while the token's first int
        // equals 12. With that byte zero, exactly one token is read, whatever its type.
        if (*((byte*)a + (int)124) != 0) {
            do {
                Module1.gjg(a, token);
            }
            while (*(int*)token == 12);
        }
        else {
            Module1.gjg(a, token);
        }
    }
    internal unsafe static bool JsonReaderReadComment(Json.Reader* a)
    {
        bool flag;
        // The position word at 84 has already passed the first comment character, so one is
        // subtracted. The recorded comment then starts at that character.
        sbyte* num = (sbyte*)(*(int*)((byte*)a + (int)84) - 1);
        sbyte num1 = Module1.gkc(a);
        flag = false;
        // The character after it decides the style: 42 ('*') goes to gjl, 47 ('/') goes to the
        // line-style reader. Any other character leaves flag false, and the method returns false
        // without recording anything.
        if (num1 == 42) {
            flag = Module1.gjl(a);
        }
        else {
            if (num1 == 47) {
                flag = Module1.JsonReaderReadCppStyleComment(a);
            }
        }
        if (!flag) {
            return false;
        }
        // The comment is recorded only when the byte at 126 is nonzero. Otherwise it is consumed
        // and true is still returned.
        if (*((byte*)a + (int)126) != 0) {
            Json.CommentPlacement commentPlacement = Json.CommentPlacement.commentBefore;
            // Same-line placement needs a nonzero word at 88 and no newline between that position
            // and the comment start. A '*' comment must also contain no newline itself. So `1, //
            // x` is placed on the same line, but a block comment spanning two lines is placed
            // before.
            if ((*(int*)((byte*)a + (int)88) != 0) && !Module1.JsonContainsNewLine((sbyte*)*(int*)((byte*)a + (int)88), num)) {
                if ((num1 != 42) || !Module1.JsonContainsNewLine(num, (sbyte*)*(int*)((byte*)a + (int)84))) {
                    commentPlacement = Json.CommentPlacement.commentAfterOnSameLine;
                }
            }
            // The recorded range runs from the comment start to the current position. It includes
            // the comment markers and, for line comments, the consumed newline.
            Module1.gjk(a, num, (sbyte*)*(int*)((byte*)a + (int)84), commentPlacement);
        }
        return true;
    }
    /// <summary>
    /// Reads until a 13 or 10 has been consumed, or until the position at 84 reaches the end at 80.
    /// It returns true in both cases, so input ending without a newline still counts as a complete
    /// comment.
    /// </summary>
    internal unsafe static bool JsonReaderReadCppStyleComment(Json.Reader* a)
    {
        sbyte num;
        while (*(int*)((byte*)a + (int)84) != *(int*)((byte*)a + (int)80)) {
            num = Module1.gkc(a);
            if ((num == 13) || (num == 10)) {
                break;
            }
        }
        bool flag = true;
        return flag;
    }
    /// <summary>
    /// Reads until an unescaped 34 ('"'). A 92 ('\\') causes one extra character to be read and
    /// ignored, so `ab\"c"` ends only at the last quote.
    /// </summary>
    internal unsafe static bool JsonReaderReadString(Json.Reader* a)
    {
        sbyte num = 0;
        while (*(int*)((byte*)a + (int)84) != *(int*)((byte*)a + (int)80)) {
            num = Module1.gkc(a);
            if (num != 92) {
                if (num == 34) {
                    break;
                }
            }
            else {
                Module1.gkc(a);
            }
        }
        // True only when the last character read was a quote. Ending on a backslash or other
        // character gives false. So does reading nothing, since num starts at 0.
        int num1 = ((num != 34) ? 0 : 1);
        bool flag = num1 != 0;
        return flag;
    }
    internal unsafe static Json.Reader.ErrorInfo* JsonErrorInfoConstruct(Json.Reader.ErrorInfo* a)
    {
        // Only the string member at offset 12 is constructed here; the words before it are not
        // written.
        Module1.fiu((std.basic_string*)((byte*)a + (int)12));
        return a;
    }
    internal unsafe static void JsonErrorInfoDestroy(Json.Reader.ErrorInfo* a)
    {
        // The destructor handles only the string member at offset 12, matching the constructor.
        Module1.fjc((std.basic_string*)((byte*)a + (int)12));
        return;
    }
    internal unsafe static bool JsonReaderAddErrorAndRecover(Json.Reader* a, std.basic_string* message, Json.Reader.Token* token, Json.Reader.TokenType skipUntilToken)
    {
        // The error is recorded before any skipping, using the current token and 0 as the last
        // argument.
        Module1.gjw(a, message, token, 0);
        // The return value is whatever gjz reports after skipping toward skipUntilToken.
        bool flag = Module1.gjz(a, skipUntilToken);
        return flag;
    }
    /// <summary>
    /// The value stack sits at the reader's own address. This returns the Json.Value pointer stored
    /// in the top slot.
    /// </summary>
    internal unsafe static Json.Value* JsonReaderCurrentValue(Json.Reader* a)
    {
        Json.Value* value = *Module1.StackTop((std.nm*)a);
        return value;
    }
    /// <summary>
    /// Computes 1-based line and column for location by scanning from the begin word at 76.
    /// Scanning stops at location or at the end word at 80. A 13 followed by 10 counts as one line
    /// break, as do a lone 13 and a lone 10. pointer1 always marks the first character of the
    /// current line.
    /// </summary>
    internal unsafe static void JsonReaderGetLocationLineAndColumn(Json.Reader* a, sbyte* location, int* line, int* column)
    {
        sbyte* pointer = (sbyte*)*(int*)((byte*)a + (int)76);
        sbyte* pointer1 = pointer;
        *line = 0;
        while (pointer < location && !(pointer == (sbyte*)*(int*)((byte*)a + (int)80))) {
            sbyte num = *pointer;
            pointer = pointer + 1;
            if (num == 13) {
                if (*pointer == 10) {
                    pointer = pointer + 1;
                }
                pointer1 = pointer;
                *line = *line + 1;
            }
            else if (num == 10) {
                pointer1 = pointer;
                *line = *line + 1;
            }
        }
        *column = (int)(location - pointer1) + 1;
        *line = *line + 1;
        return;
    }
    internal unsafe static void DequeIteratorDestroy(std.nn* a)
    {
        // The iterator is passed to ecb as its iterator base, which is at its own address.
        Module1.ecb((std._Iterator_base12*)a);
        return;
    }
    internal unsafe static std.basic_string* StringAppend(std.basic_string* a, sbyte* _Ptr)
    {
        // Delegates to fix. The two-argument fix adds a third argument computed by dxg from _Ptr.
        std.basic_string* stringPointer = Module1.fix(a, _Ptr);
        return stringPointer;
    }
    internal unsafe static void StringResize(std.basic_string* a, uint _Newsize)
    {
        // Resizing without a fill character pads with 0.
        Module1.StringResize(a, _Newsize, 0);
        return;
    }
    internal unsafe static void StringReserve(std.basic_string* a, uint _Newcap)
    {
        // Acts only when the size word at 16 is at most _Newcap and the word at 20 differs from
        // _Newcap. Asking for less than the current size, or for the value already held at 20,
        // changes nothing.
        if ((uint)*(int*)((byte*)a + 16) <= _Newcap && (uint)*(int*)((byte*)a + (int)20) != _Newcap) {
            // The size is saved first because fjs is called with it after fjo succeeds.
            uint num = (uint)*(int*)((byte*)a + (int)16);
            if (Module1.fjo(a, _Newcap, true)) {
                Module1.fjs(a, num);
            }
        }
        return;
    }
    internal unsafe static bool StringEmpty(std.basic_string* a)
    {
        int num;
        // Empty means the size word at 16 is zero.
        num = ((*(int*)((byte*)a + 16) != 0) ? 0 : 1);
        bool flag = num != 0;
        return flag;
    }
    /// <summary>
    /// Every stack operation here casts the stack to the deque at the same address and delegates to
    /// it.
    /// </summary>
    internal unsafe static std.nm* StackConstruct(std.nm* a)
    {
        Module1.glf((std.np*)a);
        return a;
    }
    internal unsafe static void StackPush(std.nm* a, Json.Value** _Val)
    {
        // StdForward returns the same pointer, so glg receives _Val unchanged.
        Module1.glg((std.np*)a, Module1.StdForward(_Val));
        return;
    }
    internal unsafe static bool StackEmpty(std.nm* a)
    {
        // Empty exactly when the deque's size word at 16 is zero.
        bool flag = Module1.DequeEmpty((std.np*)a);
        return flag;
    }
    internal unsafe static Json.Value** StackTop(std.nm* a)
    {
        Json.Value** valuePointer = Module1.gli((std.np*)a);
        return valuePointer;
    }
    internal unsafe static void StackPop(std.nm* a)
    {
        Module1.glj((std.np*)a);
        return;
    }
    internal unsafe static uint DequeSize(std.nq* a)
    {
        // The element count is the word at offset 16.
        uint num = (uint)*(int*)((byte*)a + 16);
        return num;
    }
    internal unsafe static void DequeDestroy(std.nq* a)
    {
        Module1.glo(a);
        return;
    }
    /// <summary>
    /// Only the offset word at 8 is incremented. The owning container is not consulted, and nothing
    /// checks the end position.
    /// </summary>
    internal unsafe static std.nn* DequeIteratorIncrement(std.nn* a)
    {
        *(int*)((byte*)a + 8) = *(int*)((byte*)a + 8) + 1;
        std.nn* nnPointer = a;
        return nnPointer;
    }
    internal unsafe static bool DequeIteratorNotEqual(std.nn* a, std.nn* _Right)
    {
        int num;
        // Simply the negation of DequeIteratorEqual, so both use the same offset comparison.
        num = ((!Module1.DequeIteratorEqual(a, _Right)) ? 1 : 0);
        bool flag = num != 0;
        return flag;
    }
    internal unsafe static void DequeIteratorDestroy(std.nv* a)
    {
        Module1.DequeIteratorDestroy((std.nn*)a);
        return;
    }
    internal unsafe static std.basic_string* fix(std.basic_string* a, sbyte* _Ptr)
    {
        std.basic_string* stringPointer = Module1.fix(a, _Ptr, Module1.dxg(_Ptr));
        return stringPointer;
    }
    internal unsafe static void StringResize(std.basic_string* a, uint _Newsize, sbyte _Ch)
    {
        // Offset 16 holds the size. Shrinking, or keeping the same size, calls fit with the new
        // size and uint.MaxValue. Growing appends the difference: size 5 to 8 appends 3 copies of
        // _Ch through fix.
        if (_Newsize <= (uint)*(int*)((byte*)a + 16)) {
            Module1.fit(a, _Newsize, uint.MaxValue);
        }
        else {
            Module1.fix(a, _Newsize - (uint)*(int*)((byte*)a + 16), _Ch);
        }
        return;
    }
    internal unsafe static bool DequeEmpty(std.np* a)
    {
        int num;
        num = ((*(int*)((byte*)a + 16) != 0) ? 0 : 1);
        bool flag = num != 0;
        return flag;
    }
    /// <summary>
    /// Grows the deque's pointer map. The growth is at least half the current map size and never
    /// below 8, as long as that still fits under DequeMaxSize. Example: a map of 8 slots with
    /// _Count 1 grows by 8 to 16 slots. The old map is released only if one exists, and is then
    /// replaced by the new one.
    /// </summary>
    internal unsafe static void DequeGrowMap(std.nq* a, uint _Count)
    {
        // Before anything else, gmk is called if fewer than _Count slots remain below the maximum.
        if (((uint)(Module1.DequeMaxSize(a) - *(int*)((byte*)a + (int)8)) < _Count)) {
            Module1.gmk(a);
        }
        uint num = (uint)*(int*)((byte*)a + (int)8) / 2U;
        if (num < 8U) {
            num = 8U;
        }
        if (_Count < num && (uint)*(int*)((byte*)a + (int)8) <= Module1.DequeMaxSize(a) - num) {
            _Count = num;
        }
        // The word at 12 is the offset of the first element, used directly as the map slot index.
        // Slots keep their index in the new map, so this word needs no update.
        uint num1 = (uint)*(int*)((byte*)a + (int)12);
        // The new map has the old slot count (word at 8) plus _Count slots.
        Json.Reader.ErrorInfo** errorInfoPointer = Module1.AllocatorAllocate((std.oi*)((byte*)a + (int)21), (uint)*(int*)((byte*)a + (int)8) + _Count);
        Json.Reader.ErrorInfo** errorInfoPointer1 = (Json.Reader.ErrorInfo**)((byte*)errorInfoPointer + (int)(num1 * 4U));
        // Slots from the first used index to the old end are copied to the same indices in the new
        // map.
        errorInfoPointer1 = Module1.StdUninitializedCopy((Json.Reader.ErrorInfo**)(*(int*)((byte*)a + (int)4) + (int)(num1 * 4U)), (Json.Reader.ErrorInfo**)(*(int*)((byte*)a + (int)4) + *(int*)((byte*)a + (int)8) * 4), errorInfoPointer1, (std.oi*)((byte*)a + (int)21));
        // Example: map 8, first slot 3, _Count 8 gives a new map of 16. Old slots 3 to 7 keep
        // their places, and old 0 to 2 move to 8 to 10. Slots 11 to 15 and 0 to 2 are filled with
        // null.
        if (num1 <= _Count) {
            errorInfoPointer1 = Module1.StdUninitializedCopy((Json.Reader.ErrorInfo**)*(int*)((byte*)a + (int)4), (Json.Reader.ErrorInfo**)(*(int*)((byte*)a + (int)4) + (int)(num1 * 4U)), errorInfoPointer1, (std.oi*)((byte*)a + (int)21));
            Module1.StdUninitializedFillN(errorInfoPointer1, _Count - num1, 0, (std.oi*)((byte*)a + (int)21));
            Module1.StdUninitializedFillN(errorInfoPointer, num1, 0, (std.oi*)((byte*)a + (int)21));
        }
        else {
            Module1.StdUninitializedCopy((Json.Reader.ErrorInfo**)*(int*)((byte*)a + (int)4), (Json.Reader.ErrorInfo**)(*(int*)((byte*)a + (int)4) + (int)(_Count * 4U)), errorInfoPointer1, (std.oi*)((byte*)a + (int)21));
            errorInfoPointer1 = Module1.StdUninitializedCopy((Json.Reader.ErrorInfo**)(*(int*)((byte*)a + (int)4) + (int)(_Count * 4U)), (Json.Reader.ErrorInfo**)(*(int*)((byte*)a + (int)4) + (int)(num1 * 4U)), errorInfoPointer, (std.oi*)((byte*)a + (int)21));
            Module1.StdUninitializedFillN(errorInfoPointer1, _Count, 0, (std.oi*)((byte*)a + (int)21));
        }
        // Only the old range from the first used slot to the old end is passed to StdDestroyRange.
        Module1.StdDestroyRange((Json.Reader.ErrorInfo**)(*(int*)((byte*)a + (int)4) + (int)(num1 * 4U)), (Json.Reader.ErrorInfo**)(*(int*)((byte*)a + (int)4) + *(int*)((byte*)a + (int)8) * 4), (std.oi*)((byte*)a + (int)21));
        // A map that was never allocated has a zero word at 4, so the first growth skips the
        // release.
        if (*(int*)((byte*)a + (int)4) != 0) {
            Module1.AllocatorDeallocate((std.oi*)((byte*)a + (int)21), (Json.Reader.ErrorInfo**)*(int*)((byte*)a + (int)4), (uint)*(int*)((byte*)a + (int)8));
        }
        *(int*)((byte*)a + (int)4) = (int)errorInfoPointer;
        *(int*)((byte*)a + 8) = *(int*)((byte*)a + 8) + (int)_Count;
        return;
    }
    /// <summary>
    /// Returns a unchanged; no state is copied or set.
    /// </summary>
    internal unsafe static std.nr* AllocatorCreate(std.nr* a)
    {
        return a;
    }
    /// <summary>
    /// The second allocator is ignored and a is returned as is.
    /// </summary>
    internal unsafe static std.nr* AllocatorCreate(std.nr* a, std.nr* b)
    {
        return a;
    }
    /// <summary>
    /// The allocator argument is unused; the count goes to gny with 0.
    /// </summary>
    internal unsafe static Json.Reader.ErrorInfo* AllocatorAllocate(std.nr* a, uint _Count)
    {
        Json.Reader.ErrorInfo* errorInfoPointer = Module1.gny(_Count, 0);
        return errorInfoPointer;
    }
    internal unsafe static bool DequeIteratorEqual(std.nn* a, std.nn* _Right)
    {
        // DequeIteratorCompat has an empty body, so only the offset words at 8 are compared. The
        // owning containers are not.
        Module1.DequeIteratorCompat(a, _Right);
        int num;
        num = ((*(int*)((byte*)a + 8) != *(int*)((byte*)_Right + 8)) ? 0 : 1);
        bool flag = num != 0;
        return flag;
    }
    internal unsafe static void DequeIteratorDestroy(std.of* a)
    {
        // Casts to the std.og form and reuses that overload.
        Module1.DequeIteratorDestroy((std.og*)a);
        return;
    }
    /// <summary>
    /// gle gets both iterators, destination first, and a is returned.
    /// </summary>
    internal unsafe static std.nv* DequeIteratorConstruct(std.nv* a, std.nv* b)
    {
        Module1.gle((std.nn*)a, (std.nn*)b);
        return a;
    }
    internal unsafe static void DequeIteratorDestroy(std.og* a)
    {
        Module1.ecb((std._Iterator_base12*)a);
        return;
    }
    /// <summary>
    /// Same map growth as the ErrorInfo DequeGrowMap, for the Json.Value* deque, whose maximum
    /// comes from DequeMaxSize / 4.
    /// </summary>
    internal unsafe static void DequeGrowMap(std.np* a, uint _Count)
    {
        if (((uint)(Module1.DequeMaxSize(a) / 4U - *(int*)((byte*)a + (int)8)) < _Count)) {
            Module1.gmx(a);
        }
        uint num = (uint)*(int*)((byte*)a + (int)8) / 2U;
        if (num < 8U) {
            num = 8U;
        }
        if (_Count < num && (uint)*(int*)((byte*)a + (int)8) <= Module1.DequeMaxSize(a) / 4U - num) {
            _Count = num;
        }
        // The word at 12 counts elements with four per map slot, so dividing by 4 gives the slot
        // index. For example, offset 10 lies in slot 2.
        uint num1 = (uint)*(int*)((byte*)a + (int)12) / 4U;
        // The new map has the old slot count plus _Count slots, just as in the ErrorInfo version.
        Json.Value*** valuePointer = Module1.gmy((std.oh*)((byte*)a + (int)21), (uint)*(int*)((byte*)a + (int)8) + _Count);
        Json.Value*** valuePointer1 = (Json.Value***)((byte*)valuePointer + (int)(num1 * 4U));
        valuePointer1 = Module1.StdUninitializedCopy((Json.Value***)(*(int*)((byte*)a + (int)4) + (int)(num1 * 4U)), (Json.Value***)(*(int*)((byte*)a + (int)4) + *(int*)((byte*)a + (int)8) * 4), valuePointer1, (std.oh*)((byte*)a + (int)21));
        if (num1 <= _Count) {
            valuePointer1 = Module1.StdUninitializedCopy((Json.Value***)*(int*)((byte*)a + (int)4), (Json.Value***)(*(int*)((byte*)a + (int)4) + (int)(num1 * 4U)), valuePointer1, (std.oh*)((byte*)a + (int)21));
            Module1.StdUninitializedFillN(valuePointer1, _Count - num1, 0, (std.oh*)((byte*)a + (int)21));
            Module1.StdUninitializedFillN(valuePointer, num1, 0, (std.oh*)((byte*)a + (int)21));
        }
        else {
            Module1.StdUninitializedCopy((Json.Value***)*(int*)((byte*)a + (int)4), (Json.Value***)(*(int*)((byte*)a + (int)4) + (int)(_Count * 4U)), valuePointer1, (std.oh*)((byte*)a + (int)21));
            valuePointer1 = Module1.StdUninitializedCopy((Json.Value***)(*(int*)((byte*)a + (int)4) + (int)(_Count * 4U)), (Json.Value***)(*(int*)((byte*)a + (int)4) + (int)(num1 * 4U)), valuePointer, (std.oh*)((byte*)a + (int)21));
            Module1.StdUninitializedFillN(valuePointer1, _Count, 0, (std.oh*)((byte*)a + (int)21));
        }
        Module1.StdDestroyRange((Json.Value***)(*(int*)((byte*)a + (int)4) + (int)(num1 * 4U)), (Json.Value***)(*(int*)((byte*)a + (int)4) + *(int*)((byte*)a + (int)8) * 4), (std.oh*)((byte*)a + (int)21));
        if (*(int*)((byte*)a + (int)4) != 0) {
            Module1.AllocatorDeallocate((std.oh*)((byte*)a + (int)21), (Json.Value***)*(int*)((byte*)a + (int)4), (uint)*(int*)((byte*)a + (int)8));
        }
        *(int*)((byte*)a + (int)4) = (int)valuePointer;
        *(int*)((byte*)a + 8) = *(int*)((byte*)a + 8) + (int)_Count;
        return;
    }
    internal unsafe static std.ob* AllocatorCreate(std.ob* a)
    {
        return a;
    }
    internal unsafe static std.ob* AllocatorCreate(std.ob* a, std.ob* b)
    {
        return a;
    }
    /// <summary>
    /// The count argument is ignored; the whole block is released through delete.
    /// </summary>
    internal unsafe static void AllocatorDeallocate(std.ob* a, Json.Value** _Ptr, uint __unnamed001)
    {
        Module1.delete((void*)_Ptr);
        return;
    }
    /// <summary>
    /// The allocator is unused; the count is passed to god with 0.
    /// </summary>
    internal unsafe static Json.Value** gmd(std.ob* a, uint _Count)
    {
        Json.Value** valuePointer = Module1.god(_Count, 0);
        return valuePointer;
    }
    internal unsafe static void AllocatorDeallocate(std.oh* a, Json.Value*** _Ptr, uint __unnamed001)
    {
        Module1.delete((void*)_Ptr);
        return;
    }
    internal unsafe static uint DequeMaxSize(std.nq* a)
    {
        // The limit comes from the allocator at offset 20, which returns a fixed constant.
        uint num = Module1.AllocatorMaxSize((std.nr*)((byte*)a + (int)20));
        return num;
    }
    internal unsafe static bool DequeEmpty(std.nq* a)
    {
        int num;
        num = ((*(int*)((byte*)a + 16) != 0) ? 0 : 1);
        bool flag = num != 0;
        return flag;
    }
    internal unsafe static void AllocatorDeallocate(std.nr* a, Json.Reader.ErrorInfo* _Ptr, uint __unnamed001)
    {
        Module1.delete((void*)_Ptr);
        return;
    }
    internal unsafe static void AllocatorDeallocate(std.oi* a, Json.Reader.ErrorInfo** _Ptr, uint __unnamed001)
    {
        Module1.delete((void*)_Ptr);
        return;
    }
    internal unsafe static Json.Reader.ErrorInfo** AllocatorAllocate(std.oi* a, uint _Count)
    {
        // The allocator is unused; gof receives the count and 0.
        Json.Reader.ErrorInfo** errorInfoPointer = Module1.gof(_Count, 0);
        return errorInfoPointer;
    }
    /// <summary>
    /// Empty body: iterators are never checked for belonging to the same deque.
    /// </summary>
    internal unsafe static void DequeIteratorCompat(std.nn* a, std.nn* b)
    {
    }
    internal unsafe static void DequeIteratorAdopt(std.nn* a, std.nq* _Pdeque)
    {
        // The deque is passed to eby as a container base, which lies at its own address.
        Module1.eby((std._Iterator_base12*)a, (std._Container_base12*)_Pdeque);
        return;
    }
    internal unsafe static std.nv* DequeIteratorConstruct(std.nv* a, uint _Off, std._Container_base12* _Pdeque)
    {
        // gle receives the offset and container; a is returned for chaining.
        Module1.gle((std.nn*)a, _Off, _Pdeque);
        return a;
    }
    internal unsafe static std.nv* DequeIteratorAdvance(std.nv* a, int _Off)
    {
        *(int*)((byte*)a + (int)8) = *(int*)((byte*)a + (int)8) + _Off;
        std.nv* nvPointer = a;
        return nvPointer;
    }
    internal unsafe static int DequeIteratorDifference(std.nv* a, std.nn* _Right)
    {
        // Reinterprets the iterator as std.nn and reuses that difference.
        int num = Module1.DequeIteratorDifference((std.nn*)a, _Right);
        return num;
    }
    internal unsafe static Json.Value** DequeIteratorDereference(std.of* a)
    {
        // gnc gets the iterator in its std.og form and returns the element slot.
        Json.Value** valuePointer = Module1.gnc((std.og*)a);
        return valuePointer;
    }
    internal unsafe static std.of* DequeIteratorConstruct(std.of* a, std.of* b)
    {
        // Copy construction goes through gmv, with the destination first.
        Module1.gmv((std.og*)a, (std.og*)b);
        return a;
    }
    internal unsafe static uint DequeMaxSize(std.np* a)
    {
        // gnd always returns the same fixed value, so this limit does not depend on the deque's
        // contents.
        uint num = Module1.gnd((std.ob*)((byte*)a + (int)20));
        return num;
    }
    internal unsafe static Json.Value*** gmy(std.oh* a, uint _Count)
    {
        Json.Value*** valuePointer = Module1.gog(_Count, 0);
        return valuePointer;
    }
    internal unsafe static uint AllocatorMaxSize(std.nr* a)
    {
        // A fixed constant. The guard below can only change a value under 1, so it leaves this one
        // as is.
        uint num = 97612893U;
        uint num1 = ((num < 1U) ? 1U : num);
        uint num2 = num1;
        return num2;
    }
    internal unsafe static int DequeIteratorDifference(std.nn* a, std.nn* _Right)
    {
        Module1.DequeIteratorCompat(a, _Right);
        int num;
        // The offsets are compared as unsigned, but either branch gives a signed difference. For
        // example, a at 3 and _Right at 7 gives -(7 - 3) = -4.
        num = (((uint)*(int*)((byte*)_Right + 8) <= (uint)*(int*)((byte*)a + 8)) ? *(int*)((byte*)a + 8) - *(int*)((byte*)_Right + 8) : -(*(int*)((byte*)_Right + 8) - *(int*)((byte*)a + 8)));
        int num1 = num;
        return num1;
    }
    internal unsafe static std.of* DequeIteratorConstruct(std.of* a, uint _Off, std._Container_base12* _Pdeque)
    {
        // gmv receives the offset and container, and a is returned.
        Module1.gmv((std.og*)a, _Off, _Pdeque);
        return a;
    }
    internal unsafe static std.of* DequeIteratorRetreat(std.of* a, int _Off)
    {
        // Retreating by n is advancing by -n, so both share the same offset arithmetic.
        std.of* ofPointer = Module1.DequeIteratorAdvance(a, -_Off);
        return ofPointer;
    }
    internal unsafe static uint gnd(std.ob* a)
    {
        // A fixed constant, left as is by the guard that follows.
        uint num = 1073741823U;
        uint num1 = ((num < 1U) ? 1U : num);
        uint num2 = num1;
        return num2;
    }
    internal unsafe static std.of* DequeIteratorAdvance(std.of* a, int _Off)
    {
        *(int*)((byte*)a + (int)8) = *(int*)((byte*)a + (int)8) + _Off;
        std.of* ofPointer = a;
        return ofPointer;
    }
    internal unsafe static void DequeIteratorAdopt(std.og* a, std.np* _Pdeque)
    {
        // The deque is passed to eby as a container base at its own address.
        Module1.eby((std._Iterator_base12*)a, (std._Container_base12*)_Pdeque);
        return;
    }
    internal unsafe static std.hm* StdGetline(std.hm* _Istr, std.basic_string* _Str, sbyte _Delim)
    {
        // The stream passes unchanged through StdForward, and ibl receives it together with _Str
        // and _Delim.
        std.hm* hmPointer = Module1.ibl(Module1.StdForward(_Istr), _Str, _Delim);
        return hmPointer;
    }
    internal unsafe static Json.Value** StdForward(Json.Value** _Arg)
    {
        Json.Value** valuePointer = _Arg;
        return valuePointer;
    }
    internal unsafe static void StdUninitializedFillN(Json.Reader.ErrorInfo* _First, int _Count, Json.Reader.ErrorInfo* _Pval, std.nr* _Al)
    {
        // Both the tag and the null typed pointer from StdValType carry no data. They only decide
        // which gos overload is called.
        std._Nonscalar_ptr_iterator_tag nonscalarPtrIteratorTag = Module1.StdPtrCategory(_First, _First);
        Module1.gos(_First, _Count, _Pval, _Al, Module1.StdValType(_First), nonscalarPtrIteratorTag);
        return;
    }
    internal unsafe static void AllocatorConstructValue(std.nr* _Alval, Json.Reader.ErrorInfo* _Pdest, Json.Reader.ErrorInfo* _Src)
    {
        // got receives _Src first, and its result is what AllocatorConstruct writes to _Pdest.
        Module1.AllocatorConstruct(_Alval, _Pdest, Module1.got(_Src));
        return;
    }
    internal unsafe static Json.Value** StdMove(Json.Value** _Arg)
    {
        // Returns the same pointer; no value is moved or changed.
        Json.Value** valuePointer = _Arg;
        return valuePointer;
    }
    internal unsafe static void AllocatorConstructValue(std.ob* _Alval, Json.Value** _Pdest, Json.Value** _Src)
    {
        // goi receives the destination slot and the source pointer unchanged.
        Module1.goi(_Alval, _Pdest, Module1.StdMove(_Src));
        return;
    }
    internal unsafe static void AllocatorDestroyValue(std.ob* _Alval, Json.Value** _Pdest)
    {
        // Forwards unchanged to AllocatorDestroy.
        Module1.AllocatorDestroy(_Alval, _Pdest);
        return;
    }
    internal unsafe static void AllocatorDestroyValue(std.oh* _Alval, Json.Value*** _Pdest)
    {
        Module1.AllocatorDestroy(_Alval, _Pdest);
        return;
    }
    internal unsafe static std.dy* AllocatorCopyConstruct(std.dy* a, std.ob* b)
    {
        // The source allocator b is ignored, and a is returned unchanged.
        return a;
    }
}
