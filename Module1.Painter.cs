using System;

// The painters and viewers behind the 3D views: create, set up, draw, move and release. The single
// viewer (WinGraphicViewer) and the merge viewer (WinGraphicViewerMerge) paint with the same
// painter, GLPainterMerge; the single viewer's painter functions (GLPainterZoomIn...) are
// the merge ones (GLPainterMergeZoomIn...) under their own names. Every function that touches GL
// makes its painter's context current first, so viewers can draw in turn.
internal unsafe partial class Module1
{
    // Degrees a pixel of drag turns the model: 450 make a quarter turn, as the preset views move.
    private const float ROTATE_DEGREE_PER_PIXEL = 0.2f;
    // Degrees one step of GLPainterMergeRotateLeft, Right, Up or Down turns the model.
    private const float ROTATE_STEP_DEGREE = 15f;

    #region creation and GL context

    /// <summary>
    /// A merge viewer drawing in a GL context of its own on the window: double-buffered (GraphicViewerMergeCreateContext),
    /// shown by a swap, or single-buffered (GraphicViewerMergeCreateContextSingleBuffer), shown by a flush.
    /// </summary>
    internal static WinGraphicViewerMerge* GraphicViewerMergeCreate(HWND__* hWnd, Boolean bSingleBuffer)
    {
        WinGraphicViewerMerge* viewer = New<WinGraphicViewerMerge>();
        if (bSingleBuffer)
        {
            GraphicViewerMergeCreateContextSingleBuffer(&viewer->m_hWnd, &viewer->m_hDC, &viewer->m_hRC, hWnd);
        }
        else
        {
            GraphicViewerMergeCreateContext(&viewer->m_hWnd, &viewer->m_hDC, &viewer->m_hRC, hWnd);
        }
        viewer->m_painter.m_hDC = viewer->m_hDC;
        viewer->m_painter.m_hRC = viewer->m_hRC;
        viewer->m_editor.m_painter = &viewer->m_painter;
        GLPainterInit(&viewer->m_painter);
        return viewer;
    }

    /// <summary>
    /// A single viewer on the window: double-buffered (GraphicViewerCreateContext) or single-buffered (GraphicViewerCreateContextSingleBuffer), as above.
    /// </summary>
    internal static WinGraphicViewer* GraphicViewerCreate(HWND__* hWnd, Boolean bSingleBuffer)
    {
        WinGraphicViewer* viewer = New<WinGraphicViewer>();
        if (bSingleBuffer)
        {
            GraphicViewerCreateContextSingleBuffer(&viewer->m_hWnd, &viewer->m_hDC, &viewer->m_hRC, hWnd);
        }
        else
        {
            GraphicViewerCreateContext(&viewer->m_hWnd, &viewer->m_hDC, &viewer->m_hRC, hWnd);
        }
        viewer->m_painter.m_hDC = viewer->m_hDC;
        viewer->m_painter.m_hRC = viewer->m_hRC;
        GraphicViewerInit(viewer);
        return viewer;
    }

    // Sets an RGB pixel format with a depth buffer on the device context.
    private static Boolean GLSetPixelFormat(HDC__* hDC, uint dwFlags)
    {
        PIXELFORMATDESCRIPTOR pfd = default(PIXELFORMATDESCRIPTOR);
        pfd.nSize = (ushort)sizeof(PIXELFORMATDESCRIPTOR);
        pfd.nVersion = 1;
        pfd.dwFlags = PFD_DRAW_TO_WINDOW | PFD_SUPPORT_OPENGL | dwFlags;
        pfd.iPixelType = PFD_TYPE_RGBA;
        pfd.cColorBits = 24;
        pfd.cDepthBits = 16;
        int format = ChoosePixelFormat(hDC, &pfd);
        return format != 0 && SetPixelFormat(hDC, format, &pfd);
    }

    // Double-buffered pixel format.
    internal static Boolean GLMergePixelFormatDouble(HDC__** p_hDC)
    {
        return GLSetPixelFormat(*p_hDC, PFD_DOUBLEBUFFER);
    }

    // Single-buffered pixel format.
    internal static Boolean GLMergePixelFormatSingle(HDC__** p_hDC)
    {
        return GLSetPixelFormat(*p_hDC, 0);
    }

    // Creates the rendering context and makes it current.
    internal static Boolean GLMergeCreateContext(HDC__** p_hDC, HGLRC__** p_hRC)
    {
        *p_hRC = wglCreateContext(*p_hDC);
        return *p_hRC != null && wglMakeCurrent(*p_hDC, *p_hRC);
    }

    // Releases the rendering context and the device context.
    internal static void GLMergeReleaseContext(HWND__* hWnd, HDC__* hDC, HGLRC__* hRC)
    {
        wglMakeCurrent(null, null);
        wglDeleteContext(hRC);
        ReleaseDC(hWnd, hDC);
    }

    internal static Boolean GLPixelFormatDouble(HDC__** p_hDC)
    {
        return GLMergePixelFormatDouble(p_hDC);
    }
    internal static Boolean GLPixelFormatSingle(HDC__** p_hDC)
    {
        return GLMergePixelFormatSingle(p_hDC);
    }
    internal static Boolean GLCreateContext(HDC__** p_hDC, HGLRC__** p_hRC)
    {
        return GLMergeCreateContext(p_hDC, p_hRC);
    }
    internal static void GLReleaseContext(HWND__* hWnd, HDC__* hDC, HGLRC__* hRC)
    {
        GLMergeReleaseContext(hWnd, hDC, hRC);
    }

    // Deleting destructor of the single viewer (its context goes with GraphicViewerRelease): bit 0 of flags frees it.
    internal static void GraphicViewerDelete(WinGraphicViewer* viewer, uint flags)
    {
        if ((flags & 1) != 0)
            delete(viewer);
    }

    #endregion

    #region GLPainterMerge

    /// <summary>
    /// Starts a frame in the painter's context: the viewport, the cleared buffers, and a view that
    /// fits the box mesh_position in the panel at the current zoom, then translates and turns it.
    /// </summary>
    internal static void GLPainterMergeBeginFrame(GLPainterMerge* painter, MeshCoordinate mesh_position)
    {
        wglMakeCurrent(painter->m_hDC, painter->m_hRC);
        GLPainterMergeSetViewPosition(painter, mesh_position);
        int w = Math.Max(painter->m_width, 1);
        int h = Math.Max(painter->m_height, 1);
        float r = GLViewRadius(mesh_position);
        // Zoom level 3, where GLPainterMergeResetZoom starts, shows the whole box; each level is a tenth closer.
        float half = (float)(r * 1.1 / Math.Pow(1.1, painter->m_zoom_level - 3));
        painter->m_pixel_size = 2 * half / h;

        // The frame, and what it clears, is the painter's panel of the window.
        glViewport(painter->m_left, 0, w, h);
        glScissor(painter->m_left, 0, w, h);
        glEnable(GL_SCISSOR_TEST);
        glClear(GL_COLOR_BUFFER_BIT | GL_DEPTH_BUFFER_BIT);
        glMatrixMode(GL_PROJECTION);
        glLoadIdentity();
        glOrtho(-half * w / h, half * w / h, -half, half, -2 * r, 2 * r);
        glMatrixMode(GL_MODELVIEW);
        glLoadIdentity();
        glTranslatef(painter->m_move_x, painter->m_move_y, 0);
        glMultMatrixf(painter->m_rotate);
        glTranslatef(-(mesh_position.vertex_position_x_0 + mesh_position.vertex_position_x_1) / 2,
                     -(mesh_position.vertex_position_y_0 + mesh_position.vertex_position_y_1) / 2,
                     -(mesh_position.vertex_position_z_0 + mesh_position.vertex_position_z_1) / 2);
    }

    // Half the diagonal of the box; 1 for an empty box.
    private static float GLViewRadius(MeshCoordinate box)
    {
        float dx = box.vertex_position_x_1 - box.vertex_position_x_0;
        float dy = box.vertex_position_y_1 - box.vertex_position_y_0;
        float dz = box.vertex_position_z_1 - box.vertex_position_z_0;
        float r = sqrtf(dx * dx + dy * dy + dz * dz) / 2;
        return r > 0 ? r : 1;
    }

    /// <summary>
    /// One white light from the viewer's side, fixed to the view, lighting both sides of a face;
    /// the colour drawn is the material.
    /// </summary>
    internal static void GLPainterMergeLight(GLPainterMerge* painter)
    {
        float* v = stackalloc float[4];
        glEnable(GL_LIGHTING);
        glEnable(GL_LIGHT0);
        glMatrixMode(GL_MODELVIEW);
        glPushMatrix();
        glLoadIdentity();
        v[0] = 0.3f; v[1] = 0.5f; v[2] = 1.0f; v[3] = 0.0f;
        glLightfv(GL_LIGHT0, GL_POSITION, v);
        glPopMatrix();
        v[0] = 0.75f; v[1] = 0.75f; v[2] = 0.75f; v[3] = 1.0f;
        glLightfv(GL_LIGHT0, GL_DIFFUSE, v);
        v[0] = 0.3f; v[1] = 0.3f; v[2] = 0.3f;
        glLightModelfv(GL_LIGHT_MODEL_AMBIENT, v);
        v[0] = 1.0f;
        glLightModelfv(GL_LIGHT_MODEL_TWO_SIDE, v);
        glEnable(GL_COLOR_MATERIAL);
        glColorMaterial(GL_FRONT_AND_BACK, GL_AMBIENT_AND_DIFFUSE);
    }

    // Lighting on (the overlays turn it off) and the plain mesh colour.
    internal static void GLPainterMergeApplyColor(GLPainterMerge* painter, XYZMesh* now_mesh)
    {
        glEnable(GL_LIGHTING);
        glColor3f(painter->m_color_r, painter->m_color_g, painter->m_color_b);
    }

    // Builds display list ListNum of the mesh in the render mode.
    internal static void GLPainterMergeBuildList(GLPainterMerge* painter, XYZMesh* now_mesh, ENUM_RENGER_MODE render_mode, int ListNum, MeshCoordinate mesh_position)
    {
        wglMakeCurrent(painter->m_hDC, painter->m_hRC);
        glNewList((uint)ListNum, GL_COMPILE);
        MeshGLDraw(painter, now_mesh, render_mode);
        glEndList();
    }

    internal static void GLPainterMergeCallList(GLPainterMerge* painter, XYZMesh* now_mesh, ENUM_RENGER_MODE render_mode, MeshCoordinate mesh_position, int ListNum)
    {
        glCallList((uint)ListNum);
    }

    /// <summary>
    /// Sends the mesh: its faces, as lines in wireframe mode, or its vertices in point mode or when
    /// it has no faces (a point cloud), each vertex with its normal, and with its own colour when
    /// the painter draws vertex colours and the mesh has them.
    /// </summary>
    private static void MeshGLDraw(GLPainterMerge* painter, XYZMesh* mesh, ENUM_RENGER_MODE render_mode)
    {
        bool bColor = painter->m_bVertexColor && mesh->m_bColor;
        glPolygonMode(GL_FRONT_AND_BACK, render_mode == ENUM_RENGER_MODE.ENUM_RENGER_MODE_WIREFRAME ? GL_LINE : GL_FILL);
        bool bPoint = render_mode == ENUM_RENGER_MODE.ENUM_RENGER_MODE_POINT || mesh->m_face_num == 0;
        int n = bPoint ? mesh->m_vertex_num : mesh->m_face_num * 3;
        glBegin(bPoint ? GL_POINTS : GL_TRIANGLES);
        for (int k = 0; k < n; k++)
        {
            int i = bPoint ? k : mesh->m_triangle[k];
            if (bColor)
            {
                glColor3ub(mesh->m_color[i * 3], mesh->m_color[i * 3 + 1], mesh->m_color[i * 3 + 2]);
            }
            glNormal3f(mesh->m_normal[i * 3], mesh->m_normal[i * 3 + 1], mesh->m_normal[i * 3 + 2]);
            glVertex3f(mesh->m_vertex[i * 3], mesh->m_vertex[i * 3 + 1], mesh->m_vertex[i * 3 + 2]);
        }
        glEnd();
        glPolygonMode(GL_FRONT_AND_BACK, GL_FILL);
    }

    /// <summary>
    /// The selection drawn over the mesh, unlit, by GLPainterMergeDrawSelectionByType.
    /// </summary>
    internal static void GLPainterMergeDrawSelection(GLPainterMerge* painter, XYZMesh* now_mesh, XYZMesh* select_mesh, int iType)
    {
        glDisable(GL_LIGHTING);
        GLPainterMergeDrawSelectionByType(painter, now_mesh, select_mesh, iType);
    }

    // The selected points, unlit.
    internal static void GLDrawSelectedPoints(XYZMesh* now_mesh, XYZMesh* select_mesh)
    {
        glDisable(GL_LIGHTING);
        glPointSize(4);
        glColor3f(1.0f, 0.3f, 0.2f);
        glBegin(GL_POINTS);
        for (int i = 0; i < select_mesh->m_vertex_num; i++)
        {
            float* v = select_mesh->m_vertex + i * 3;
            glVertex3f(v[0], v[1], v[2]);
        }
        glEnd();
    }

    // The selected faces, then the selected points.
    internal static void GLDrawSelectedFaces(XYZMesh* now_mesh, XYZMesh* select_mesh)
    {
        glColor3f(1.0f, 0.3f, 0.2f);
        glBegin(GL_TRIANGLES);
        for (int k = 0; k < select_mesh->m_face_num * 3; k++)
        {
            float* v = select_mesh->m_vertex + select_mesh->m_triangle[k] * 3;
            glVertex3f(v[0], v[1], v[2]);
        }
        glEnd();
        GLDrawSelectedPoints(now_mesh, select_mesh);
    }

    // The colour the mesh lists are built with: its vertex colours, or plain grey.
    internal static void GLPainterMergeSetColor(GLPainterMerge* painter, int iColor)
    {
        painter->m_bVertexColor = iColor == (int)ENUM_GL_DRAW_COLOR.ENUM_GL_DRAW_COLOR_VERTEX;
        if (iColor == (int)ENUM_GL_DRAW_COLOR.ENUM_GL_DRAW_COLOR_GRAY)
        {
            painter->m_color_r = painter->m_color_g = painter->m_color_b = 0.75f;
        }
    }

    // A plain colour, 0 to 255 each.
    internal static void GLPainterMergeSetColor(GLPainterMerge* painter, int iColorR, int iColorG, int iColorB)
    {
        painter->m_bVertexColor = false;
        painter->m_color_r = iColorR / 255f;
        painter->m_color_g = iColorG / 255f;
        painter->m_color_b = iColorB / 255f;
    }

    internal static void GLPainterMergeSetMeshPosition(GLPainterMerge* painter, XYZMesh* now_mesh)
    {
        painter->m_MeshPosition = now_mesh->m_MeshPosition;
    }

    internal static void GLPainterMergeSetViewPosition(GLPainterMerge* painter, MeshCoordinate mesh_position)
    {
        painter->m_view_position = mesh_position;
    }

    // Takes the box and turns and moves the view back to the front.
    internal static void GLPainterMergeViewFront(GLPainterMerge* painter, MeshCoordinate mesh_position)
    {
        GLPainterMergeSetViewPosition(painter, mesh_position);
        for (int i = 0; i < 16; i++)
            painter->m_rotate[i] = (i % 5 == 0) ? 1 : 0;
        painter->m_move_x = 0;
        painter->m_move_y = 0;
    }

    // The whole view back to the start: front, unmoved, zoom of GLPainterMergeResetZoom.
    internal static void GLPainterMergeResetView(GLPainterMerge* painter)
    {
        GLPainterMergeViewFront(painter, painter->m_view_position);
        GLPainterMergeResetZoom(painter);
    }

    // The viewer's panel starts panel_left pixels from its window's left edge (viewers side by side).
    internal static void GraphicViewerMergeMove(WinGraphicViewerMerge* viewer, int panel_left)
    {
        viewer->m_painter.m_left = panel_left;
    }

    // The viewer's box for the next frames, seen whole again.
    internal static void GraphicViewerMergeViewWhole(WinGraphicViewerMerge* viewer, MeshCoordinate mesh_position)
    {
        viewer->m_mesh_position = mesh_position;
        GLPainterMergeResetZoom(&viewer->m_painter);
    }

    /// <summary>
    /// Turns the view by the drag from the stored point to (x, y), which is stored next: across
    /// turns about the vertical screen axis, down about the horizontal one.
    /// </summary>
    internal static void GLPainterMergeDragRotate(GLPainterMerge* painter, int x, int y)
    {
        float x_angle = (y - painter->m_mouse_y) * ROTATE_DEGREE_PER_PIXEL;
        float y_angle = (x - painter->m_mouse_x) * ROTATE_DEGREE_PER_PIXEL;
        GLPainterMergeSetMousePoint(painter, x, y);
        GLRotate(painter->m_rotate, x_angle, 1, 0);
        GLRotate(painter->m_rotate, y_angle, 0, 1);
    }

    // Turns the rotation m (column-major) by degree about the screen axis (ax, ay, 0).
    private static void GLRotate(float* m, float degree, float ax, float ay)
    {
        double a = degree * Math.PI / 180;
        float c = (float)Math.Cos(a), s = (float)Math.Sin(a);
        // The rotation about the unit axis (ax, ay, 0), row by row.
        float* r = stackalloc float[9];
        r[0] = c + ax * ax * (1 - c); r[1] = ax * ay * (1 - c);     r[2] = ay * s;
        r[3] = ax * ay * (1 - c);     r[4] = c + ay * ay * (1 - c); r[5] = -ax * s;
        r[6] = -ay * s;               r[7] = ax * s;                r[8] = c;
        for (int col = 0; col < 3; col++)
        {
            float m0 = m[col * 4], m1 = m[col * 4 + 1], m2 = m[col * 4 + 2];
            for (int row = 0; row < 3; row++)
                m[col * 4 + row] = r[row * 3] * m0 + r[row * 3 + 1] * m1 + r[row * 3 + 2] * m2;
        }
    }

    // Moves the view with the drag from the stored point to (x, y), which is stored next.
    internal static void GLPainterMergeDragMove(GLPainterMerge* painter, int x, int y)
    {
        painter->m_move_x += (x - painter->m_mouse_x) * painter->m_pixel_size;
        painter->m_move_y -= (y - painter->m_mouse_y) * painter->m_pixel_size;
        GLPainterMergeSetMousePoint(painter, x, y);
    }

    // One zoom step closer, and one further, within GLPainterMergeResetZoom's limits.
    internal static void GLPainterMergeZoomIn(GLPainterMerge* painter)
    {
        if (painter->m_zoom_level < painter->m_zoom_level_level_max)
            painter->m_zoom_level += 1;
    }
    internal static void GLPainterMergeZoomOut(GLPainterMerge* painter)
    {
        if (painter->m_zoom_level > painter->m_zoom_level_level_min)
            painter->m_zoom_level -= 1;
    }

    // One turning step each way: left, right, up, down.
    internal static void GLPainterMergeRotateLeft(GLPainterMerge* painter)
    {
        GLRotate(painter->m_rotate, -ROTATE_STEP_DEGREE, 0, 1);
    }
    internal static void GLPainterMergeRotateRight(GLPainterMerge* painter)
    {
        GLRotate(painter->m_rotate, ROTATE_STEP_DEGREE, 0, 1);
    }
    internal static void GLPainterMergeRotateUp(GLPainterMerge* painter)
    {
        GLRotate(painter->m_rotate, -ROTATE_STEP_DEGREE, 1, 0);
    }
    internal static void GLPainterMergeRotateDown(GLPainterMerge* painter)
    {
        GLRotate(painter->m_rotate, ROTATE_STEP_DEGREE, 1, 0);
    }

    // The panel size.
    internal static void GLPainterMergeSetWidth(GLPainterMerge* painter, int panel_width)
    {
        painter->m_width = panel_width;
    }
    internal static void GLPainterMergeSetHeight(GLPainterMerge* painter, int panel_height)
    {
        painter->m_height = panel_height;
    }

    #endregion

    #region MeshEditor

    internal static void MeshEditorSetWidth(MeshEditor* editor, int panel_width)
    {
        editor->m_width = panel_width;
    }
    internal static void MeshEditorSetHeight(MeshEditor* editor, int panel_height)
    {
        editor->m_height = panel_height;
    }

    /// <summary>
    /// The model point drawn at panel point (x, y) in the last frame, from the depth there; where
    /// nothing is drawn, the point on the far side of the view.
    /// </summary>
    internal static void MeshEditorPanelToModel(MeshEditor* editor, Vector3f* out_vector, int x, int y)
    {
        GLPainterMerge* painter = editor->m_painter;
        MeshCoordinate box = painter->m_view_position;
        float depth = 1;
        wglMakeCurrent(painter->m_hDC, painter->m_hRC);
        glReadPixels(painter->m_left + x, editor->m_height - 1 - y, 1, 1, GL_DEPTH_COMPONENT, GL_FLOAT, &depth);
        // Undo GLPainterMergeBeginFrame's view: the orthographic frame, the translation, the rotation
        // (its transpose), and the centring.
        float ex = (x - editor->m_width / 2f) * painter->m_pixel_size - painter->m_move_x;
        float ey = (editor->m_height / 2f - y) * painter->m_pixel_size - painter->m_move_y;
        float ez = -(2 * depth - 1) * 2 * GLViewRadius(box);
        float* m = painter->m_rotate;
        out_vector->x = m[0] * ex + m[1] * ey + m[2] * ez + (box.vertex_position_x_0 + box.vertex_position_x_1) / 2;
        out_vector->y = m[4] * ex + m[5] * ey + m[6] * ez + (box.vertex_position_y_0 + box.vertex_position_y_1) / 2;
        out_vector->z = m[8] * ex + m[9] * ey + m[10] * ez + (box.vertex_position_z_0 + box.vertex_position_z_1) / 2;
    }

    /// <summary>
    /// Erases the selection from the mesh: every vertex at a point the selection mesh holds goes,
    /// with the faces on it and the vertices no face is left on (MeshErasePoints), and the selection
    /// is emptied.
    /// </summary>
    internal static void MeshEditorEraseSelection(MeshEditor* editor, XYZMesh* now_mesh, XYZMesh* select_mesh)
    {
        MeshErasePoints(now_mesh, select_mesh->m_vertex, select_mesh->m_vertex_num);
        MeshClear(select_mesh);
    }

    #endregion

    #region the single viewer's painter

    // The painter's start: the whole view, grey mesh colour, and the context's clear colour and
    // depth test (GLPainterMergeInitContext).
    internal static void GLPainterInit(GLPainterMerge* painter)
    {
        GLPainterMergeResetView(painter);
        GLPainterMergeSetColor(painter, (int)ENUM_GL_DRAW_COLOR.ENUM_GL_DRAW_COLOR_GRAY);
        wglMakeCurrent(painter->m_hDC, painter->m_hRC);
        GLPainterMergeInitContext(painter, 1);
    }
    internal static void GLPainterSetWidth(GLPainterMerge* painter, int panel_width)
    {
        GLPainterMergeSetWidth(painter, panel_width);
    }
    internal static void GLPainterSetHeight(GLPainterMerge* painter, int panel_height)
    {
        GLPainterMergeSetHeight(painter, panel_height);
    }
    internal static void GLPainterZoomIn(GLPainterMerge* painter)
    {
        GLPainterMergeZoomIn(painter);
    }
    internal static void GLPainterZoomOut(GLPainterMerge* painter)
    {
        GLPainterMergeZoomOut(painter);
    }
    internal static void GLPainterRotateLeft(GLPainterMerge* painter)
    {
        GLPainterMergeRotateLeft(painter);
    }
    internal static void GLPainterRotateRight(GLPainterMerge* painter)
    {
        GLPainterMergeRotateRight(painter);
    }
    internal static void GLPainterRotateUp(GLPainterMerge* painter)
    {
        GLPainterMergeRotateUp(painter);
    }
    internal static void GLPainterRotateDown(GLPainterMerge* painter)
    {
        GLPainterMergeRotateDown(painter);
    }
    internal static void GLPainterSetColor(GLPainterMerge* painter, int iColor)
    {
        GLPainterMergeSetColor(painter, iColor);
    }
    internal static void GLPainterSetColor(GLPainterMerge* painter, int iColorR, int iColorG, int iColorB)
    {
        GLPainterMergeSetColor(painter, iColorR, iColorG, iColorB);
    }
    internal static void GLPainterSetMeshPosition(GLPainterMerge* painter, XYZMesh* now_mesh)
    {
        GLPainterMergeSetMeshPosition(painter, now_mesh);
    }
    // Starts a frame fitted to the mesh.
    internal static void GLPainterBeginFrame(GLPainterMerge* painter, XYZMesh* now_mesh)
    {
        GLPainterMergeBeginFrame(painter, now_mesh->m_mesh_position);
    }
    internal static void GLPainterLight(GLPainterMerge* painter)
    {
        GLPainterMergeLight(painter);
    }
    internal static void GLPainterApplyColor(GLPainterMerge* painter, XYZMesh* now_mesh)
    {
        GLPainterMergeApplyColor(painter, now_mesh);
    }
    internal static void GLPainterBuildList(GLPainterMerge* painter, XYZMesh* now_mesh, ENUM_RENGER_MODE render_mode)
    {
        GLPainterMergeBuildList(painter, now_mesh, render_mode, (int)ModelMerge_list_name_1, now_mesh->m_mesh_position);
    }
    // Draws the mesh list, built first if the context has none (GLPainterFreeList deletes it).
    internal static void GLPainterDrawList(GLPainterMerge* painter, XYZMesh* now_mesh, ENUM_RENGER_MODE render_mode)
    {
        if (glIsList(ModelMerge_list_name_1) == 0)
        {
            GLPainterBuildList(painter, now_mesh, render_mode);
        }
        GLPainterMergeCallList(painter, now_mesh, render_mode, now_mesh->m_mesh_position, (int)ModelMerge_list_name_1);
    }
    // A whole frame in one call, the mesh sent directly rather than through a list.
    internal static void GLPainterDrawDirect(GLPainterMerge* painter, XYZMesh* now_mesh, ENUM_RENGER_MODE render_mode)
    {
        GLPainterBeginFrame(painter, now_mesh);
        GLPainterLight(painter);
        GLPainterApplyColor(painter, now_mesh);
        MeshGLDraw(painter, now_mesh, render_mode);
    }
    internal static void GLPainterResetView(GLPainterMerge* painter)
    {
        GLPainterMergeResetView(painter);
    }
    // The scan sample as it grows: its faces, or its points while it has none, shown by a flush.
    internal static void GLPainterDrawSample(GLPainterMerge* painter, XYZMesh* now_mesh)
    {
        GLPainterDrawDirect(painter, now_mesh, now_mesh->m_face_num == 0 ? ENUM_RENGER_MODE.ENUM_RENGER_MODE_POINT : ENUM_RENGER_MODE.ENUM_RENGER_MODE_SOLID);
        glFlush();
    }
    internal static void GLPainterDragStart(GLPainterMerge* painter, int x, int y)
    {
        GLPainterMergeSetMousePoint(painter, x, y);
    }
    internal static void GLPainterDragRotate(GLPainterMerge* painter, int x, int y)
    {
        GLPainterMergeDragRotate(painter, x, y);
    }
    internal static void GLPainterDragMove(GLPainterMerge* painter, int x, int y)
    {
        GLPainterMergeDragMove(painter, x, y);
    }
    // Clears the frame to the colour, which later frames keep.
    internal static void GLPainterClearToColor(GLPainterMerge* painter, float R, float G, float B, float Alpha)
    {
        wglMakeCurrent(painter->m_hDC, painter->m_hRC);
        glClearColor(R, G, B, Alpha);
        glClear(GL_COLOR_BUFFER_BIT | GL_DEPTH_BUFFER_BIT);
    }
    internal static void GLPainterSetSize(GLPainterMerge* painter, int iWidth, int iHeight)
    {
        GLPainterMergeSetWidth(painter, iWidth);
        GLPainterMergeSetHeight(painter, iHeight);
    }
    internal static void GLPainterClear(GLPainterMerge* painter)
    {
        wglMakeCurrent(painter->m_hDC, painter->m_hRC);
        glClear(GL_COLOR_BUFFER_BIT | GL_DEPTH_BUFFER_BIT);
    }
    internal static void GLPainterFreeList(GLPainterMerge* painter)
    {
        GLPainterMergeDeleteList(painter);
    }
    // The viewer's box for the next frames, seen whole from the front.
    internal static void GraphicViewerViewFront(WinGraphicViewer* viewer, MeshCoordinate mesh_position)
    {
        GLPainterMergeResetZoom(&viewer->m_painter);
        GLPainterMergeViewFront(&viewer->m_painter, mesh_position);
    }

    #endregion

    internal static double VectorDistance(GraphicMath* math, Vector3f v1, Vector3f v2)
    {
        double dx = v1.x - v2.x, dy = v1.y - v2.y, dz = v1.z - v2.z;
        return Math.Sqrt(dx * dx + dy * dy + dz * dz);
    }
    internal static double Vector_Length(Vertex vector)
    {
        return Math.Sqrt((double)vector.x * vector.x + (double)vector.y * vector.y + (double)vector.z * vector.z);
    }
    internal static double VectorInnerProduct(Vertex vector1, Vertex vector2)
    {
        return (double)vector1.x * vector2.x + (double)vector1.y * vector2.y + (double)vector1.z * vector2.z;
    }
}
