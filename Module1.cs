/*
 * Holds the OpenGL drawing helpers behind two Windows viewers: a plain viewer and a merge viewer.
 * Each viewer wraps a painter and, in the merge case, a mesh editor, and passes UI actions such as
 * zoom, rotate, drag, colour and panel size on to them. The viewers create and release WGL
 * contexts and compile meshes into display lists. Each frame runs a fixed order: begin the frame,
 * set up lighting, apply colour, draw or call the list, draw any overlays, then swap or flush.
 * Small helpers sit alongside: float wrappers over System.Math, Heron's triangle area, a Gaussian
 * kernel, a normal same-side test, a freeable numeric handle, and little-endian byte conversion.
 */
using System;

using System.Drawing;

using Smooth = System.UInt32;
using DWORD = System.UInt32;
using BYTE = System.Byte;
using INT = System.Int32;
using UINT = System.UInt32;


internal unsafe partial class Module1
    {

        #region GLPainterMerge

        /// <summary>
        /// Sets fixed render state once per context: the clear colour, a clear depth of 1.0, depth
        /// testing, automatic normals, normal rescaling and smooth shading; the painter argument is
        /// not read.
        /// </summary>
        internal static void GLPainterMergeInitContext(GLPainterMerge* painter, int iColor)
        {
            // Only iColor equal to 1 gives the light grey background; 0, negative or any other
            // value falls to the black background with alpha 0.
            if (iColor == 1) 
            {
		        glClearColor(0.9f, 0.9f, 0.9f, 1.0f);
            }
            else
	        {
		        glClearColor(0.0f, 0.0f, 0.0f, 0.0f);			// Black Background
            }

	        glClearDepth(1.0);									// Depth Buffer Setup
	        glEnable(GL_DEPTH_TEST);							// Enables Depth Testing
	        glEnable(GL_AUTO_NORMAL);
            // GL_NORMALIZE rescales normals to unit length after the modelview transform, so
            // lighting stays correct when the view scales the mesh.
            glEnable(GL_NORMALIZE);
	        glShadeModel(GL_SMOOTH);							// Enables Smooth Color Shading
	        // With LEQUAL, a fragment at exactly the stored depth still passes, so geometry drawn
	        // a second time at the same depth, such as an overlay on the mesh, is not rejected.
	        glDepthFunc(GL_LEQUAL);								// The Type Of Depth Testing To Do
	        glHint(GL_PERSPECTIVE_CORRECTION_HINT, GL_NICEST);	// Really Nice Perspective Calculations
        }
        /// <summary>
        /// Copies the element minimum corner, doubled on each axis, into the painter's MeshPosition
        /// origin; for example, m_fEleXOrgMin of -1.5 gives vertex_position_x_0 of -3. It reads
        /// m_MeshPosition and writes the separate MeshPosition field.
        /// </summary>
        internal static void GLPainterMergeUpdateOrigin(GLPainterMerge* painter)
        {
            painter->MeshPosition.vertex_position_x_0 = painter->m_MeshPosition.m_fEleXOrgMin * 2;
            painter->MeshPosition.vertex_position_y_0 = painter->m_MeshPosition.m_fEleYOrgMin * 2;
            painter->MeshPosition.vertex_position_z_0 = painter->m_MeshPosition.m_fEleZOrgMin * 2;
        }
        /// <summary>
        /// Draws the selection overlay inside its own modelview push/pop, so any matrix change made
        /// by the point or face drawer does not leak into later drawing.
        /// </summary>
        internal static void GLPainterMergeDrawSelectionByType(GLPainterMerge* painter, XYZMesh* now_mesh, XYZMesh* select_mesh, int iType)
        {
            glMatrixMode(GL_MODELVIEW);
            glPushMatrix();

            // iType 0 draws selected points and 1 draws selected faces; any other value pushes and
            // pops the matrix and draws nothing.
            if (iType == 0)
            {
                GLDrawSelectedPoints(now_mesh, select_mesh);
            }
            else if(iType == 1)
            {
                GLDrawSelectedFaces(now_mesh, select_mesh);
            }

            glPopMatrix();
        }
        /// <summary>
        /// Draws short grey ticks at each of the eight corners of the mesh bounding box, running
        /// along the three box edges from each corner inward, so the extent shows without a full
        /// wireframe.
        /// </summary>
        internal static void GLPainterMergeDrawBoxCorners(GLPainterMerge* painter, XYZMesh* now_mesh)
        {
            glMatrixMode(GL_MODELVIEW);
             glPushMatrix();

            // Lighting is switched off so the ticks keep their flat colour. glPopMatrix restores
            // only the matrix, so lighting stays disabled and the line width stays at 2 after this
            // returns.
            glDisable(GL_LIGHTING);
            glLineWidth(2);

            float x0, x1, y0, y1, z0, z1;
            float size_of_box;
            float min_width;
            x0 = now_mesh->vertex_position_x_0;
            x1 = now_mesh->vertex_position_x_1;
            y0 = now_mesh->vertex_position_y_0;
            y1 = now_mesh->vertex_position_y_1;
            z0 = now_mesh->vertex_position_z_0;
            z1 = now_mesh->vertex_position_z_1;

            // The tick length comes from the smallest box extent, so ticks never run past the
            // middle of the thinnest side.
            min_width = x1 - x0;
            if (min_width > y1 - y0)
            {
                min_width = y1 - y0;
            }
            if (min_width > z1 - z0)
            {
                min_width = z1 - z0;
            }
            // Example: a box spanning 0 to 8 in x, 0 to 16 in y and 0 to 4 in z has a minimum
            // width of 4, so each tick is 0.5 long.
            size_of_box = min_width / 8;

            glBegin(GL_LINES);
            glColor3f(0.4F, 0.4F, 0.4F);

            // Each group of six vertices forms three line segments from one corner. The offset
            // sign is chosen so the tick points toward the box interior, giving 48 vertices and 24
            // segments in all.
            glVertex3f(x0, y0, z0);
            glVertex3f(x0 + size_of_box, y0, z0);
            glVertex3f(x0, y0, z0);
            glVertex3f(x0, y0 + size_of_box, z0);
            glVertex3f(x0, y0, z0);
            glVertex3f(x0, y0, z0 + size_of_box);

            glVertex3f(x0, y1, z0);
            glVertex3f(x0 + size_of_box, y1, z0);
            glVertex3f(x0, y1, z0);
            glVertex3f(x0, y1 - size_of_box, z0);
            glVertex3f(x0, y1, z0);
            glVertex3f(x0, y1, z0 + size_of_box);

            glVertex3f(x1, y0, z0);
            glVertex3f(x1 - size_of_box, y0, z0);
            glVertex3f(x1, y0, z0);
            glVertex3f(x1, y0 + size_of_box, z0);
            glVertex3f(x1, y0, z0);
            glVertex3f(x1, y0, z0 + size_of_box);

            glVertex3f(x1, y1, z0);
            glVertex3f(x1 - size_of_box, y1, z0);
            glVertex3f(x1, y1, z0);
            glVertex3f(x1, y1 - size_of_box, z0);
            glVertex3f(x1, y1, z0);
            glVertex3f(x1, y1, z0 + size_of_box);

            glVertex3f(x0, y0, z1);
            glVertex3f(x0 + size_of_box, y0, z1);
            glVertex3f(x0, y0, z1);
            glVertex3f(x0, y0 + size_of_box, z1);
            glVertex3f(x0, y0, z1);
            glVertex3f(x0, y0, z1 - size_of_box);

            glVertex3f(x0, y1, z1);
            glVertex3f(x0 + size_of_box, y1, z1);
            glVertex3f(x0, y1, z1);
            glVertex3f(x0, y1 - size_of_box, z1);
            glVertex3f(x0, y1, z1);
            glVertex3f(x0, y1, z1 - size_of_box);

            glVertex3f(x1, y0, z1);
            glVertex3f(x1 - size_of_box, y0, z1);
            glVertex3f(x1, y0, z1);
            glVertex3f(x1, y0 + size_of_box, z1);
            glVertex3f(x1, y0, z1);
            glVertex3f(x1, y0, z1 - size_of_box);

            glVertex3f(x1, y1, z1);
            glVertex3f(x1 - size_of_box, y1, z1);
            glVertex3f(x1, y1, z1);
            glVertex3f(x1, y1 - size_of_box, z1);
            glVertex3f(x1, y1, z1);
            glVertex3f(x1, y1, z1 - size_of_box);
            glEnd();

            glPopMatrix();
        }
        /// <summary>
        /// Draws the selection area box from the mesh's select_area_position fields: a large point
        /// at each of the eight corners, then its twelve edges in a light blue.
        /// </summary>
        internal static void GLPainterMergeDrawSelectAreaBox(GLPainterMerge* painter, XYZMesh* now_mesh)
        {
            float x0, x1, y0, y1, z0, z1;
            x0 = now_mesh->select_area_position_x_0;
            x1 = now_mesh->select_area_position_x_1;
            y0 = now_mesh->select_area_position_y_0;
            y1 = now_mesh->select_area_position_y_1;
            z0 = now_mesh->select_area_position_z_0;
            z1 = now_mesh->select_area_position_z_1;


            glMatrixMode(GL_MODELVIEW);
             glPushMatrix();

            glDisable(GL_LIGHTING);
            // The corner points are 12 pixels wide so they stand out as handles. As with lighting,
            // this size is left set after the method returns.
            glPointSize(12);

            glBegin(GL_POINTS);

            glColor3f(0.04F, 0.6F, 1.0F);

            glVertex3f(x0, y0, z0);

            glVertex3f(x0, y0, z1);

            {
                glVertex3f(x0, y1, z0);

                glVertex3f(x0, y1, z1);
            }

            {
                glVertex3f(x1, y0, z0);

                glVertex3f(x1, y0, z1);
            }

            {
                glVertex3f(x1, y1, z0);

                glVertex3f(x1, y1, z1);
            }

            glEnd();

            // The 24 vertices pair into 12 segments: four edges of the y0 face, four uprights from
            // y0 to y1, and the four remaining edges of the y1 face.
            glBegin(GL_LINES);

            // Nothing here enables blending, so the 0.5 alpha takes effect only if blend state is
            // already set when this runs.
            glColor4f(0.04F, 0.6F, 1.0F, 0.5F);

            glVertex3f(x0, y0, z0);
            glVertex3f(x1, y0, z0);
            glVertex3f(x1, y0, z0);
            glVertex3f(x1, y0, z1);
            glVertex3f(x1, y0, z1);
            glVertex3f(x0, y0, z1);
            glVertex3f(x0, y0, z1);
            glVertex3f(x0, y0, z0);
            glVertex3f(x1, y0, z0);
            glVertex3f(x1, y1, z0);
            glVertex3f(x1, y1, z0);
            glVertex3f(x1, y1, z1);
            glVertex3f(x1, y1, z1);
            glVertex3f(x1, y0, z1);
            glVertex3f(x0, y0, z0);
            glVertex3f(x0, y1, z0);
            glVertex3f(x0, y1, z0);
            glVertex3f(x0, y1, z1);
            glVertex3f(x0, y1, z1);
            glVertex3f(x0, y0, z1);
            glVertex3f(x0, y1, z0);
            glVertex3f(x1, y1, z0);
            glVertex3f(x0, y1, z1);
            glVertex3f(x1, y1, z1);

            glEnd();

            glPopMatrix();
        }
        /// <summary>
        /// Stores the panel point that later drag calls measure from; nothing is drawn here.
        /// </summary>
        internal static void GLPainterMergeSetMousePoint(GLPainterMerge* painter, int x, int y)
        {
            painter->m_mouse_x = x;
            painter->m_mouse_y = y;
        }
        /// <summary>
        /// Restores the zoom level to 3 and its save level to 1, and resets the allowed range to
        /// -20 through 100000.
        /// </summary>
        internal static void GLPainterMergeResetZoom(GLPainterMerge* painter)
        {
            painter->m_zoom_level = 3;
            painter->m_save_zoom_level = 1;
            painter->m_zoom_level_level_max = 100000;
            painter->m_zoom_level_level_min = -20;
        }
        internal static void GLPainterMergeDeleteList(GLPainterMerge* painter)
        {
            // The display list is deleted only if it exists, so calling this twice, or before the
            // list is built, does nothing. It is the list of the painter's own context.
            wglMakeCurrent(painter->m_hDC, painter->m_hRC);
            if (glIsList(ModelMerge_list_name_1) != 0)
            {
                glDeleteLists(ModelMerge_list_name_1, 1);
            }
        }
        /// <summary>
        /// The float is widened to double for Math.Sqrt and the result narrowed back, so precision
        /// is limited to float. A negative argument gives NaN.
        /// </summary>
        internal static float sqrtf(float _X)
        {
        return (float)Math.Sqrt(_X);
        }
        /// <summary>
        /// Float overload that forwards to sqrtf, so callers with float vectors stay in float.
        /// </summary>
        internal static float sqrt(float _X)
        {
		
		return (sqrtf(_X));
        }
        /// <summary>
        /// Returns the pointer it was given without touching the struct; GraphicMathRelease is
        /// likewise empty, so the pair only marks lifetime.
        /// </summary>
        internal static GraphicMath* GraphicMathInit(GraphicMath* math)
        {
            return math;
        }
        internal static void GraphicMathRelease(GraphicMath* math)
        {
        }
        /// <summary>
        /// Euclidean length of a 3D vector; for example, (3, 4, 0) gives sqrt(9 + 16 + 0) = 5.
        /// </summary>
        internal static float GraphicMathVectorLength(GraphicMath* math, Vector3f* p_in_vector)
        {
            return sqrt(p_in_vector->x * p_in_vector->x + p_in_vector->y * p_in_vector->y + p_in_vector->z * p_in_vector->z);
        }
        /// <summary>
        /// Computes the triangle area with Heron's formula from the three side lengths returned by
        /// VectorDistance. p is the half perimeter, and the area is sqrt(p(p-a)(p-b)(p-c)).
        /// </summary>
        internal static double GraphicMathTriangleArea(GraphicMath* math, Vector3f v1, Vector3f v2, Vector3f v3)
        {
            double p, tri_a, tri_b, tri_c;
            tri_a = VectorDistance(math, v1, v2);
            tri_b = VectorDistance(math, v2, v3);
            tri_c = VectorDistance(math, v1, v3);
            p = (tri_a + tri_b + tri_c) / 2;
            // Example: sides 3, 4 and 5 give p = 6 and sqrt(6 * 3 * 2 * 1) = 6. Collinear points
            // make one factor zero, giving area 0.
            return sqrtl(p * (p - tri_a) * (p - tri_b) * (p - tri_c));
        }
        internal static double sqrtl(double _X)
        {

            return Math.Sqrt(_X);
        }
        /// <summary>
        /// Starts the handle at zero, meaning nothing is allocated, so SmoothFree skips the free.
        /// </summary>
        internal static Smooth* SmoothInit(Smooth* smooth)
        {
            *smooth = 0;
            return smooth;
        }
        /// <summary>
        /// Frees the held value only when it is nonzero and then zeroes it, so a second call, or a
        /// call straight after SmoothInit, does nothing.
        /// </summary>
        internal static void SmoothFree(Smooth* smooth)
        {
		    if(*smooth != 0)
		    {
            // The unsigned handle is cast to int for FreeMemory, so values above int.MaxValue
            // arrive as negative numbers.
            FreeMemory((int)*smooth);
                *smooth = 0;
		    }
            
        }
        /// <summary>
        /// Fills arr with a square kernel of side 2*size+1, so the caller must supply (2*size+1)^2
        /// doubles. For example, size 1 needs 9.
        /// </summary>
        internal static void GaussbyDistance(double* arr, int size, float StandardDeviation)
        {
            int x, y, count = 0;
            // Rows run over y from -size to size and, within each row, over x, so the entries are
            // stored row by row with the centre at index size*(2*size+1)+size.
            for (y = -size; y <= size; y++)
            {
                for (x = -size; x <= size; x++)
                {
                    // Each entry is -(1/(2π)) * exp(-(x²+y²)/(2σ²)). The centre, where x = y = 0,
                    // gives about -0.159, and entries shrink in magnitude with distance. A
                    // StandardDeviation of zero makes the exponent divide by zero.
                    arr[count] = -(1 / (2 * Math.PI)) * exp(-(x * x + y * y) / (2 * StandardDeviation * StandardDeviation));
                    count = count + 1;
                }
            }
        }
        internal static float expf(float _X)
        {

            return (float)Math.Exp(_X);
        }
        internal static float exp(float _X)
        {
		
		    return (expf(_X));
        }
        /// <summary>
        /// Returns 1 when the angle between the two vectors is below 90 degrees, so both point into
        /// the same half-space, and 0 otherwise.
        /// </summary>
        internal static int Is_Sameside_Between_NormalVector(Vertex vector1, Vertex vector2)
        {
            float len_product;
            int iFlag;
            float cosangle;
            double len1, len2;
            len1 = Vector_Length(vector1);
            len2 = Vector_Length(vector2);
            cosangle = (float)VectorInnerProduct(vector1, vector2);
            len_product = (float)(len1 * len2);

            // A zero product, from either vector having zero length, is replaced by a tiny value
            // to avoid dividing by zero. The ratio is then 0 and acos gives about π/2, so the
            // result is 0.
            if (len_product == 0)
                len_product = (float)0.00000001;
            // acos of the dot product over the length product is the angle. For example, (1,0,0)
            // and (1,1,0) give about 0.785 rad, so the result is 1; (1,0,0) and (-1,0,0) give π,
            // so the result is 0.
            if (acos((float)(((double)cosangle) / len_product)) < Math.PI / 2)
            {
                iFlag = 1;
            }
            else
            {
                iFlag = 0;
            }
            return iFlag;
        }
        /// <summary>
        /// Double overload that forwards to fabs.
        /// </summary>
        internal static double abs(double _X)
        {
		
		return fabs(_X);
        }
        internal static float acosf(float _X)
        {
        return (float)Math.Acos(_X);
        }
        internal static float acos(float _X)
        {

	        return (acosf(_X));	// truncate at float
        }
        #endregion


        #region GraphicViewer->

        /// <summary>
        /// Sets up the plain viewer by initialising its embedded painter in place.
        /// </summary>
        internal static void GraphicViewerInit(WinGraphicViewer* viewer)
        {
            GLPainterInit(&viewer->m_painter);
        }
        internal static ENUM_RENGER_MODE GraphicViewerGetRenderMode(WinGraphicViewer* viewer)
        {
            return (ENUM_RENGER_MODE)(viewer->m_enum_render_mode);
        }
        internal static void GraphicViewerSetRenderMode(WinGraphicViewer* viewer, ENUM_RENGER_MODE render_mode)
        {
            viewer->m_enum_render_mode = (int)render_mode;
        }
        /// <summary>
        /// Stores the window handle and its device context first, so both are written even when a
        /// later step fails. It then sets a double-buffered pixel format and creates the rendering
        /// context, stopping with false at the first step that fails.
        /// </summary>
        internal static Boolean GraphicViewerCreateContext(HWND__** p_hWnd, HDC__** p_hDC, HGLRC__** p_hRC, HWND__* _hWnd)
        {
            *p_hWnd = _hWnd;
            *p_hDC = GetDC(_hWnd);

            // If the pixel format step fails, the context creation step is not attempted and
            // *p_hRC is left as it was.
            if (GLPixelFormatDouble(p_hDC) == false)
            {
                return false;
            }

            if (GLCreateContext(p_hDC, p_hRC) == false)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Same sequence as GraphicViewerCreateContext, but uses GLPixelFormatSingle for the first setup step.
        /// </summary>
        internal static Boolean GraphicViewerCreateContextSingleBuffer(HWND__** p_hWnd, HDC__** p_hDC, HGLRC__** p_hRC, HWND__* _hWnd)
        {
            *p_hWnd = _hWnd;
            *p_hDC = GetDC(_hWnd);

            if (GLPixelFormatSingle(p_hDC) == false)
            {
                return false;
            }

            if (GLCreateContext(p_hDC, p_hRC) == false)
            {
                return false;
            }

            return true;
        }
        internal static void GraphicViewerSetLeftPushFlag(WinGraphicViewer* viewer, Boolean bflag)
        {
        }
        /// <summary>
        /// Width and height are passed on to the painter separately; nothing else changes until the
        /// next frame.
        /// </summary>
        internal static void GraphicViewerSetPanelSize(WinGraphicViewer* viewer, int panel_width, int panel_height)
        {
            GLPainterSetWidth(&viewer->m_painter, panel_width);
            GLPainterSetHeight(&viewer->m_painter, panel_height);
        }
        internal static void GraphicViewerZoomIn(WinGraphicViewer* viewer)
        {
            GLPainterZoomIn(&viewer->m_painter);
        }
        internal static void GraphicViewerZoomOut(WinGraphicViewer* viewer)
        {
            GLPainterZoomOut(&viewer->m_painter);
        }
        internal static void GraphicViewerRotateLeft(WinGraphicViewer* viewer)
        {
            GLPainterRotateLeft(&viewer->m_painter);
        }
        internal static void GraphicViewerRotateRight(WinGraphicViewer* viewer)
        {
            GLPainterRotateRight(&viewer->m_painter);
        }
        internal static void GraphicViewerRotateUp(WinGraphicViewer* viewer)
        {
            GLPainterRotateUp(&viewer->m_painter);
        }
        internal static void GraphicViewerRotateDown(WinGraphicViewer* viewer)
        {
            GLPainterRotateDown(&viewer->m_painter);
        }
        /// <summary>
        /// The painter cleanup calls come before the window, device and rendering handles are
        /// passed to GLReleaseContext.
        /// </summary>
        internal static void GraphicViewerRelease(WinGraphicViewer* viewer)
        {
            GLPainterClear(&viewer->m_painter);
            GLPainterFreeList(&viewer->m_painter);
            GLReleaseContext(viewer->m_hWnd, viewer->m_hDC, viewer->m_hRC);
        }
        /// <summary>
        /// Prepares and compiles the mesh into the painter's display list. The mesh position is set
        /// before the frame begins, so lighting and colour see the current bounds when the list is
        /// built.
        /// </summary>
        internal static void GraphicViewerBuildList(WinGraphicViewer* viewer, XYZMesh* now_mesh)
        {
            GLPainterSetMeshPosition(&viewer->m_painter, now_mesh);
            GLPainterBeginFrame(&viewer->m_painter, now_mesh);
            GLPainterLight(&viewer->m_painter);
            GLPainterApplyColor(&viewer->m_painter, now_mesh);
            // The stored int render mode is cast back to the enum; a value outside the enum stays
            // as its raw number.
            GLPainterBuildList(&viewer->m_painter, now_mesh, (ENUM_RENGER_MODE)(viewer->m_enum_render_mode));
        }
        /// <summary>
        /// Point mode takes a separate single call. Every other mode repeats the setup steps and
        /// then draws. Both paths finish by swapping buffers to show the frame.
        /// </summary>
        internal static void GraphicViewerDraw(WinGraphicViewer* viewer, XYZMesh* now_mesh)
        {
            if (viewer->m_enum_render_mode == (int)ENUM_RENGER_MODE.ENUM_RENGER_MODE_POINT)
            {
                GLPainterDrawDirect(&viewer->m_painter, now_mesh, (ENUM_RENGER_MODE)(viewer->m_enum_render_mode));
            }
            else
            {
                GLPainterBeginFrame(&viewer->m_painter, now_mesh);
                GLPainterLight(&viewer->m_painter);
                GLPainterApplyColor(&viewer->m_painter, now_mesh);
                GLPainterDrawList(&viewer->m_painter, now_mesh, (ENUM_RENGER_MODE)(viewer->m_enum_render_mode));
            }
            SwapBuffers(viewer->m_hDC);
        }
        internal static void GraphicViewerResetView(WinGraphicViewer* viewer)
        {
            GLPainterResetView(&viewer->m_painter);
        }
        internal static void GraphicViewerDrawScanSample(WinGraphicViewer* viewer, XYZMesh* now_mesh)
        {
            GLPainterDrawSample(&viewer->m_painter, now_mesh);
        }
        internal static void GraphicViewerSetMousePoint(WinGraphicViewer* viewer, int x, int y)
        {
            GLPainterDragStart(&viewer->m_painter, x, y);
        }
        internal static void GraphicViewerDragRotate(WinGraphicViewer* viewer, int x, int y)
        {
            GLPainterDragRotate(&viewer->m_painter, x, y);
        }
        internal static void GraphicViewerDragMove(WinGraphicViewer* viewer, int x, int y)
        {
            GLPainterDragMove(&viewer->m_painter, x, y);
        }
        /// <summary>
        /// Resets the stored mouse point to the origin, then feeds a fixed sequence of moves
        /// through GLPainterDragRotate to reach preset view iIndex. Indexes outside 0 to 6 only reset the position.
        /// </summary>
        internal static void GraphicViewerPresetView(WinGraphicViewer* viewer, MeshCoordinate mesh_position, int iIndex)
        {
            // Every preset first returns to the front view, so the rotations below always start
            // from the same orientation rather than adding to the current one.
            GraphicViewerViewFront(viewer, mesh_position);

            // The drag origin is placed at panel point (0, 0), and the following drag calls pass
            // absolute coordinates measured from it.
            GLPainterDragStart(&viewer->m_painter, 0, 0);

            // Cases 0 and 3 issue the same two drags. Cases 1 and 2 add a third drag after those
            // two, and case 6 makes only the first.
            switch (iIndex)
            {
                case 0:
                    GLPainterDragRotate(&viewer->m_painter, 0, - 450);
                    GLPainterDragRotate(&viewer->m_painter,- 450,- 450);
                    break;
                case 1:
                    GLPainterDragRotate(&viewer->m_painter, 0,- 450);
                    GLPainterDragRotate(&viewer->m_painter, - 450,- 450);
                    GLPainterDragRotate(&viewer->m_painter,- 450, 0);
                    break;
                case 2:
                    GLPainterDragRotate(&viewer->m_painter, 0,- 450);
                    GLPainterDragRotate(&viewer->m_painter, - 450,- 450);
                    GLPainterDragRotate(&viewer->m_painter,- 450, -900);
                    break;
                case 3:
                    GLPainterDragRotate(&viewer->m_painter, 0,- 450);
                    GLPainterDragRotate(&viewer->m_painter, - 450,- 450);
                    break;
                case 4:
                    GLPainterDragRotate(&viewer->m_painter, 0,- 450);
                    GLPainterDragRotate(&viewer->m_painter, 450, -450);
                    break;
                case 5:
                    GLPainterDragRotate(&viewer->m_painter, 0,- 450);
                    GLPainterDragRotate(&viewer->m_painter, 900, -450);
                    break;
                case 6:
                    GLPainterDragRotate(&viewer->m_painter, 0,- 450);
                    break;
            }
            
        }
        /// <summary>
        /// Passes the enum value as an int to the painter's preset colour setter; the overload
        /// below takes separate R, G and B values instead.
        /// </summary>
        internal static void GraphicViewerSetColor(WinGraphicViewer* viewer, ENUM_GL_DRAW_COLOR iColor)
        {
            GLPainterSetColor(&viewer->m_painter, (int)iColor);
        }
        internal static void GraphicViewerSetColor(WinGraphicViewer* viewer, int iColorR, int iColorG, int iColorB)
        {
            GLPainterSetColor(&viewer->m_painter, iColorR, iColorG, iColorB);
        }
        /// <summary>
        /// Clears to the given colour and swaps at once, so the cleared background shows without
        /// drawing a mesh.
        /// </summary>
        internal static void GraphicViewerClearColor(WinGraphicViewer* viewer, float R, float G, float B, float Alpha)
        {
            GLPainterClearToColor(&viewer->m_painter, R, G, B, Alpha);
            SwapBuffers(viewer->m_hDC);
        }
        internal static void GraphicViewerSetSize(WinGraphicViewer* viewer, int iWidth, int iHeight)
        {
            GLPainterSetSize(&viewer->m_painter, iWidth, iHeight);
        }
        /// <summary>
        /// Clears and swaps, leaving the display list in place so a later draw can reuse it.
        /// </summary>
        internal static void GraphicViewerClear(WinGraphicViewer* viewer)
        {
            GLPainterClear(&viewer->m_painter);
            SwapBuffers(viewer->m_hDC);
        }
        /// <summary>
        /// Clears and deletes the display list, but does not swap, so the screen keeps its last
        /// image until the next swap.
        /// </summary>
        internal static void GraphicViewerClearDeleteList(WinGraphicViewer* viewer)
        {
            GLPainterClear(&viewer->m_painter);
            GLPainterFreeList(&viewer->m_painter);
        }
        /// <summary>
        /// Uses glFlush instead of SwapBuffers, which sends queued commands without exchanging
        /// front and back buffers.
        /// </summary>
        internal static void GraphicViewerClearFlush(WinGraphicViewer* viewer)
        {
            GLPainterClear(&viewer->m_painter);
            glFlush();
        }
        #endregion




        #region GraphicViewerMerge->

        /// <summary>
        /// The merge viewer keeps its own render mode, separate from the plain viewer's, and
        /// converts it the same way.
        /// </summary>
        internal static ENUM_RENGER_MODE GraphicViewerMergeGetRenderMode(WinGraphicViewerMerge* viewer)
        {
            return (ENUM_RENGER_MODE)(viewer->m_enum_render_mode);
        }
        internal static void GraphicViewerMergeSetRenderMode(WinGraphicViewerMerge* viewer, ENUM_RENGER_MODE render_mode)
        {
            viewer->m_enum_render_mode = (int)render_mode;
        }
        /// <summary>
        /// Same setup as GraphicViewerCreateContext, but for the merge viewer, using GLMergePixelFormatDouble and then GLMergeCreateContext.
        /// </summary>
        internal static Boolean GraphicViewerMergeCreateContext(HWND__** p_hWnd, HDC__** p_hDC, HGLRC__** p_hRC, HWND__* _hWnd)
        {
            *p_hWnd = _hWnd;
            *p_hDC = GetDC(_hWnd);

            if (GLMergePixelFormatDouble(p_hDC) == false)
            {
                return false;
            }

            if (GLMergeCreateContext(p_hDC, p_hRC) == false)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Same as GraphicViewerMergeCreateContext, but uses GLMergePixelFormatSingle for the first setup step.
        /// </summary>
        internal static Boolean GraphicViewerMergeCreateContextSingleBuffer(HWND__** p_hWnd, HDC__** p_hDC, HGLRC__** p_hRC, HWND__* _hWnd)
        {
            *p_hWnd = _hWnd;
            *p_hDC = GetDC(_hWnd);

            if (GLMergePixelFormatSingle(p_hDC) == false)
            {
                return false;
            }

            if (GLMergeCreateContext(p_hDC, p_hRC) == false)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Read by GraphicViewerMergeDraw: while true, each frame draws the bounding box corner
        /// ticks.
        /// </summary>
        internal static void GraphicViewerMergeSetLeftPushFlag(WinGraphicViewerMerge* viewer, Boolean bflag)
        {
            viewer->m_Left_Push_Flag = bflag;
        }
        /// <summary>
        /// Read by GraphicViewerMergeDraw: while true, each frame draws the selection area box.
        /// </summary>
        internal static void GraphicViewerMergeSetFirstRenderFlag(WinGraphicViewerMerge* viewer, Boolean bflag)
        {
            viewer->m_Frist_Render_Flag = bflag;
        }
        /// <summary>
        /// The editor and the painter both get the panel size so that the editor's panel-to-model
        /// mapping used by GraphicViewerMergePickPoint matches what the painter shows.
        /// </summary>
        internal static void GraphicViewerMergeSetPanelSize(WinGraphicViewerMerge* viewer, int panel_width, int panel_height)
        {
            MeshEditorSetWidth(&viewer->m_editor, panel_width);
            MeshEditorSetHeight(&viewer->m_editor, panel_height);

            GLPainterMergeSetWidth(&viewer->m_painter, panel_width);
            GLPainterMergeSetHeight(&viewer->m_painter, panel_height);
        }
        internal static void GraphicViewerMergeZoomIn(WinGraphicViewerMerge* viewer)
        {
            GLPainterMergeZoomIn(&viewer->m_painter);
        }
        internal static void GraphicViewerMergeZoomOut(WinGraphicViewerMerge* viewer)
        {
            GLPainterMergeZoomOut(&viewer->m_painter);
        }
        internal static void GraphicViewerMergeRotateLeft(WinGraphicViewerMerge* viewer)
        {
            GLPainterMergeRotateLeft(&viewer->m_painter);
        }
        internal static void GraphicViewerMergeRotateRight(WinGraphicViewerMerge* viewer)
        {
            GLPainterMergeRotateRight(&viewer->m_painter);
        }
        internal static void GraphicViewerMergeRotateUp(WinGraphicViewerMerge* viewer)
        {
            GLPainterMergeRotateUp(&viewer->m_painter);
        }
        internal static void GraphicViewerMergeRotateDown(WinGraphicViewerMerge* viewer)
        {
            GLPainterMergeRotateDown(&viewer->m_painter);
        }
        /// <summary>
        /// The list is deleted before the context is released, because GLPainterMergeDeleteList
        /// makes the painter's context current and so needs it still valid.
        /// </summary>
        internal static void GraphicViewerMergeRelease(WinGraphicViewerMerge* viewer)
        {
            GLPainterMergeDeleteList(&viewer->m_painter);
            GLMergeReleaseContext(viewer->m_hWnd, viewer->m_hDC, viewer->m_hRC);
        }
        /// <summary>
        /// The steps run in a set order: GLPainterMergeSetMeshPosition, the origin update in GLPainterMergeUpdateOrigin, GLPainterMergeLight, GLPainterMergeViewFront with the mesh
        /// position, GLPainterMergeApplyColor, and only then GLPainterMergeBuildList builds list ListNum.
        /// </summary>
        internal static void GraphicViewerMergeSetMesh(WinGraphicViewerMerge* viewer, XYZMesh* now_mesh, int ListNum)
        {
            GLPainterMergeSetMeshPosition(&viewer->m_painter, now_mesh);
            GLPainterMergeUpdateOrigin(&viewer->m_painter);
            GLPainterMergeLight(&viewer->m_painter);
            // The front view uses the mesh's own position, while the list build below receives the
            // viewer's m_mesh_position.
            GLPainterMergeViewFront(&viewer->m_painter, now_mesh->m_mesh_position);

            GLPainterMergeApplyColor(&viewer->m_painter, now_mesh);
            GLPainterMergeBuildList(&viewer->m_painter, now_mesh, (ENUM_RENGER_MODE)(viewer->m_enum_render_mode), ListNum, viewer->m_mesh_position);
        }
        /// <summary>
        /// Rebuilds list iList from the mesh without beginning a frame or setting lighting and
        /// colour, so those must already be set up.
        /// </summary>
        internal static void GraphicViewerMergeBuildList(WinGraphicViewerMerge* viewer, XYZMesh* now_mesh, int iList)
        {
            GLPainterMergeBuildList(&viewer->m_painter, now_mesh, (ENUM_RENGER_MODE)(viewer->m_enum_render_mode), iList, viewer->m_mesh_position);
        }
        /// <summary>
        /// Replays an already-built list instead of recompiling the mesh, running the same frame,
        /// origin, lighting and colour steps as GraphicViewerMergeDraw, then swapping.
        /// </summary>
        internal static void GraphicViewerMergeDrawList(WinGraphicViewerMerge* viewer, XYZMesh* now_mesh, int iList)
        {
            GLPainterMergeBeginFrame(&viewer->m_painter, viewer->m_mesh_position);
            GLPainterMergeUpdateOrigin(&viewer->m_painter);
            GLPainterMergeLight(&viewer->m_painter);

            GLPainterMergeApplyColor(&viewer->m_painter, now_mesh);
            GLPainterMergeCallList(&viewer->m_painter, now_mesh, (ENUM_RENGER_MODE)(viewer->m_enum_render_mode), viewer->m_mesh_position, iList);

            SwapBuffers(viewer->m_hDC);
        }
        /// <summary>
        /// Draws one full frame: the mesh from list 1, then the optional overlays and the
        /// selection, then a swap. Overlays come after the mesh so they sit on top of it.
        /// </summary>
        internal static void GraphicViewerMergeDraw(WinGraphicViewerMerge* viewer, XYZMesh* now_mesh, XYZMesh* select_mesh)
        {
            GLPainterMergeBeginFrame(&viewer->m_painter, viewer->m_mesh_position);
            GLPainterMergeUpdateOrigin(&viewer->m_painter);
            GLPainterMergeLight(&viewer->m_painter);

            GLPainterMergeApplyColor(&viewer->m_painter, now_mesh);
            // This path always calls list 1, the same list that GraphicViewerMergeEraseSelection
            // rebuilds.
            GLPainterMergeCallList(&viewer->m_painter, now_mesh, (ENUM_RENGER_MODE)(viewer->m_enum_render_mode), viewer->m_mesh_position, 1);

            // Each overlay is drawn only while its flag is set, and the two flags are checked
            // independently, so neither, one or both may appear.
            if (viewer->m_Left_Push_Flag != false)
            {
                GLPainterMergeDrawBoxCorners(&viewer->m_painter, now_mesh);
            }
            if (viewer->m_Frist_Render_Flag != false)
            {
                GLPainterMergeDrawSelectAreaBox(&viewer->m_painter, now_mesh);
            }

            GLPainterMergeDrawSelection(&viewer->m_painter, now_mesh, select_mesh, 1);

            SwapBuffers(viewer->m_hDC);
        }
        /// <summary>
        /// Draws into the current buffer without beginning a frame and without swapping, so the
        /// caller must clear beforehand and swap or flush afterward.
        /// </summary>
        internal static void GraphicViewerMergeDrawNoSwapUnlit(WinGraphicViewerMerge* viewer, XYZMesh* now_mesh, XYZMesh* select_mesh, int iList, Boolean bIsSingleBuffer)
        {
            GLPainterMergeUpdateOrigin(&viewer->m_painter);
            GLPainterMergeLight(&viewer->m_painter);

            GLPainterMergeApplyColor(&viewer->m_painter, now_mesh);
            GLPainterMergeCallList(&viewer->m_painter, now_mesh, (ENUM_RENGER_MODE)(viewer->m_enum_render_mode), viewer->m_mesh_position, iList);

            GLPainterMergeDrawSelection(&viewer->m_painter, now_mesh, select_mesh, 1);

        }
        /// <summary>
        /// Same as GraphicViewerMergeDrawNoSwapUnlit, but draws the selection through GLPainterMergeDrawSelectionByType instead of GLPainterMergeDrawSelection.
        /// </summary>
        internal static void GraphicViewerMergeDrawNoSwap(WinGraphicViewerMerge* viewer, XYZMesh* now_mesh, XYZMesh* select_mesh, int iList, Boolean bIsSingleBuffer)
        {
            GLPainterMergeUpdateOrigin(&viewer->m_painter);
            GLPainterMergeLight(&viewer->m_painter);

            GLPainterMergeApplyColor(&viewer->m_painter, now_mesh);
            GLPainterMergeCallList(&viewer->m_painter, now_mesh, (ENUM_RENGER_MODE)(viewer->m_enum_render_mode), viewer->m_mesh_position, iList);

            // The type argument 1 selects face drawing in GLPainterMergeDrawSelectionByType.
            GLPainterMergeDrawSelectionByType(&viewer->m_painter, now_mesh, select_mesh, 1);

        }
        /// <summary>
        /// Records the drag start point on the merge painter; the drag calls below use the stored
        /// point.
        /// </summary>
        internal static void GraphicViewerMergeSetMousePoint(WinGraphicViewerMerge* viewer, int x, int y)
        {
            GLPainterMergeSetMousePoint(&viewer->m_painter, x, y);
        }
        internal static void GraphicViewerMergeDragRotate(WinGraphicViewerMerge* viewer, int x, int y)
        {
            GLPainterMergeDragRotate(&viewer->m_painter, x, y);
        }
        internal static void GraphicViewerMergeDragMove(WinGraphicViewerMerge* viewer, int x, int y)
        {
            GLPainterMergeDragMove(&viewer->m_painter, x, y);
        }
        internal static void GraphicViewerMergeResetView(WinGraphicViewerMerge* viewer)
        {
            GLPainterMergeResetView(&viewer->m_painter);
        }
        /// <summary>
        /// Sets the mesh position and shows the whole mesh, returns to the front view, places the
        /// drag origin at (0, 0), then applies the rotation for the chosen index.
        /// </summary>
        internal static void GraphicViewerMergePresetView(WinGraphicViewerMerge* viewer, XYZMesh* now_mesh, int iIndex)
        {
            GLPainterMergeSetMeshPosition(&viewer->m_painter, now_mesh);
            GraphicViewerMergeViewWhole(viewer, now_mesh->m_mesh_position);
            GLPainterMergeViewFront(&viewer->m_painter, now_mesh->m_mesh_position);


            GLPainterMergeSetMousePoint(&viewer->m_painter, 0, 0);
        
            // Index 3, index 0 and any value outside 1 to 6 apply no rotation, leaving the front
            // view. Indexes 1 and 2 turn one way or the other on one axis, and 4, 5 and 6 on the
            // other.
            switch (iIndex)
            {
                case 1:
                    GLPainterMergeDragRotate(&viewer->m_painter, 0, 450);
                    break;
                case 2:
                    GLPainterMergeDragRotate(&viewer->m_painter, 0, -450);
                    break;
                case 3:
                    break;
                case 4:
                    GLPainterMergeDragRotate(&viewer->m_painter, 900, 0);
                    break;
                case 5:
                    GLPainterMergeDragRotate(&viewer->m_painter, 450, 0);
                    break;
                case 6:
                    GLPainterMergeDragRotate(&viewer->m_painter, -450, 0);
                    break;
            }
        }
        /// <summary>
        /// Only stores the area size as an int; nothing is redrawn here.
        /// </summary>
        internal static void GraphicViewerMergeSetAreaSize(WinGraphicViewerMerge* viewer, ENUM_AREA_SIZE area_size)
        {
            viewer->m_iAreaSize = (int)area_size;
        }
        /// <summary>
        /// After the editor removes the selection from the mesh, the colours are reapplied and list
        /// 1 is rebuilt, so the next draw of list 1 shows the edited mesh.
        /// </summary>
        internal static void GraphicViewerMergeEraseSelection(WinGraphicViewerMerge* viewer, XYZMesh* now_mesh, XYZMesh* select_mesh)
        {
            MeshEditorEraseSelection(&viewer->m_editor, now_mesh, select_mesh);
            GLPainterMergeApplyColor(&viewer->m_painter, now_mesh);
            GLPainterMergeBuildList(&viewer->m_painter, now_mesh, (ENUM_RENGER_MODE)(viewer->m_enum_render_mode), 1, viewer->m_mesh_position);
        }
        /// <summary>
        /// Begins a frame, which clears the view, and swaps so the empty view shows; the display
        /// list is kept.
        /// </summary>
        internal static void GraphicViewerMergeClear(WinGraphicViewerMerge* viewer)
        {
            GLPainterMergeBeginFrame(&viewer->m_painter, viewer->m_mesh_position);
            SwapBuffers(viewer->m_hDC);
        }
        /// <summary>
        /// Same as GraphicViewerMergeClear, but flushes instead of swapping.
        /// </summary>
        internal static void GraphicViewerMergeClearFlush(WinGraphicViewerMerge* viewer)
        {
            GLPainterMergeBeginFrame(&viewer->m_painter, viewer->m_mesh_position);
            glFlush();
        }

        /// <summary>
        /// Runs GLPainterMergeBeginFrame and then deletes the merge display list.
        /// </summary>
        internal static void GraphicViewerMergeClearDeleteList(WinGraphicViewerMerge* viewer)
        {
            GLPainterMergeBeginFrame(&viewer->m_painter, viewer->m_mesh_position);
            GLPainterMergeDeleteList(&viewer->m_painter);
        }
        /// <summary>
        /// Forwards the position to the painter only. The viewer's own m_mesh_position, which the
        /// draw calls pass on, is not changed here.
        /// </summary>
        internal static void GraphicViewerMergeSetViewPosition(WinGraphicViewerMerge* viewer, MeshCoordinate mesh_position)
        {
            GLPainterMergeSetViewPosition(&viewer->m_painter, mesh_position);
        }
        internal static void GraphicViewerMergeBeginFrame(WinGraphicViewerMerge* viewer)
        {
            GLPainterMergeBeginFrame(&viewer->m_painter, viewer->m_mesh_position);
        }
        internal static void GraphicViewerMergeFlush(WinGraphicViewerMerge* viewer)
        {
            glFlush();
        }
        internal static void GraphicViewerMergeSetColor(WinGraphicViewerMerge* viewer, ENUM_GL_DRAW_COLOR iColor)
        {
            GLPainterMergeSetColor(&viewer->m_painter, (int)iColor);
        }
        internal static void GraphicViewerMergeSetColor(WinGraphicViewerMerge* viewer, int iColorR, int iColorG, int iColorB)
        {
            GLPainterMergeSetColor(&viewer->m_painter, iColorR, iColorG, iColorB);
        }
        /// <summary>
        /// Converts panel coordinates to a model point through the editor and writes it into the
        /// caller's buffer. The same pointer is returned so the call can be used inline.
        /// </summary>
        internal static Vector3f* GraphicViewerMergePickPoint(WinGraphicViewerMerge* viewer, Vector3f* out_vector, int x, int y)
        {
            MeshEditorPanelToModel(&viewer->m_editor, out_vector, x, y);
            return out_vector;
        }

        #endregion


        #region mesh.cpp

    /// <summary>
    /// Copies the source path into the destination with a limit of 260 wide characters, so the
    /// WidePath must hold at least that many. The copy function's return code is passed back
    /// unchanged.
    /// </summary>
    internal static int MeshCopyFilePath(WidePath* _Dest, char* _Source)
        {
            return wcscpy_s((char*)_Dest, 260, _Source);
            
        }
        #endregion

        /// <summary>
        /// Zeroes the origin, box maxima and element minimum and maximum fields. The other position
        /// fields of the mesh are left as they are.
        /// </summary>
        internal static void MeshResetBound(XYZMesh* mesh)
        {

            mesh->m_mesh_position.vertex_position_x_0 = 0;
            mesh->m_mesh_position.vertex_position_y_0 = 0;
            mesh->m_mesh_position.vertex_position_z_0 = 0;
            mesh->box_x_max = 0;
            mesh->box_y_max = 0;
            mesh->box_z_max = 0;
            mesh->m_MeshPosition.m_fEleXOrgMin = 0;
            mesh->m_MeshPosition.m_fEleYOrgMin = 0;
            mesh->m_MeshPosition.m_fEleZOrgMin = 0;
            mesh->m_MeshPosition.m_fEleXMax = 0;
            mesh->m_MeshPosition.m_fEleYMax = 0;
            mesh->m_MeshPosition.m_fEleZMax = 0;
        }
        /// <summary>
        /// Reads four bytes as a little-endian unsigned value, the inverse of IntToBytes, so
        /// in_bytes must hold at least four bytes.
        /// </summary>
        internal static UInt32 BytesToUInt32(byte* in_bytes)
        {
            UInt32 out_number = 0;
            // Building from the highest byte down means each shift moves earlier bytes up. For
            // example, bytes 01 02 03 04 give 0x04030201.
            out_number = (out_number << 8) + in_bytes[3];
            out_number = (out_number << 8) + in_bytes[2];
            out_number = (out_number << 8) + in_bytes[1];
            out_number = (out_number << 8) + in_bytes[0];

            return out_number;
        }
        /// <summary>
        /// Writes number as four little-endian bytes, the mirror of BytesToUInt32, so BytesToUInt32 reads back the same
        /// bit pattern as an unsigned value. -1 becomes FF FF FF FF. out_bytes must have room for 4
        /// bytes.
        /// </summary>
        internal static void IntToBytes(int number, byte* out_bytes)
        {
	        // The right shift on an int keeps the sign, but masking with 0xFF keeps only the
	        // wanted byte, so negative numbers still split correctly.
	        out_bytes[0] = (BYTE)(number & 0xFF);
	        out_bytes[1] = (BYTE)((number >> 8) & 0xFF);
	        out_bytes[2] = (BYTE)((number >> 16) & 0xFF);
	        out_bytes[3] = (BYTE)((number >> 24) & 0xFF);
        }
        /// <summary>
        /// Casts the stored int to the enum; a value matching no member is returned as its raw
        /// number.
        /// </summary>
        internal static ENUM_SOURCE_TYPE MeshGetSourceType(XYZMesh* mesh)
        {
            return (ENUM_SOURCE_TYPE)(mesh->stl_source);
        }
    }
