/*
 * Thin wrappers route the form's graphics actions to Module1 routines that act on shared static
 * objects: the 3D viewer, mesh_1 with its selection, the merge object and the sample mesh. Pan,
 * zoom and rotate change the viewer and then redraw mesh_1 with mesh_1_select. Color and left-push
 * flag changes rebuild the viewer's list for mesh_1 instead of redrawing. A few helpers show
 * localized message dialogs and pick language strings.
 */
namespace ScanWare_UI;

using System.Windows.Forms;

public partial class Form1 : Form
{
    private unsafe void GraphicFillHole(int step)
    {
        Module1.MeshMergeFillHole(Module1.mesh_Merge);
    }

    private void GraphicModelSaveRaw(int iLevel)
    {
    }

    private unsafe void GraphicSetSelectedRegion(MeshCoordinate position, int cutCase)
    {
        Module1.MeshSetSelectRegion(Module1.mesh_1, position, cutCase);
    }

    /// <summary>
    /// Unlike the cutCase overload, which only sets the region, this one also applies the selection
    /// straight away.
    /// </summary>
    private unsafe void GraphicSetSelectedRegion(MeshCoordinate position)
    {
        Module1.MeshSetSelectRegion(Module1.mesh_1, position);
        Module1.MeshSelectRegion(Module1.mesh_1);
    }

    private unsafe void GraphicPieceFillHole(int cutCase, float cut_boundary)
    {
        Module1.MeshMergeFillHoleCut(Module1.mesh_Merge, cutCase, cut_boundary);
    }

    private unsafe void GraphicSetMeshColor(int iColorR, int iColorG, int iColorB)
    {
        Module1.GraphicViewerMergeSetColor(Module1.graphic_3d_viewer, iColorR, iColorG, iColorB);
        // The list is rebuilt after the color change so the display uses the new color.
        GraphicReloadMeshListOnly();
    }

    private unsafe void GraphicSetMeshColor(ENUM_GL_DRAW_COLOR eColor)
    {
        Module1.GraphicViewerMergeSetColor(Module1.graphic_3d_viewer, eColor);
        GraphicReloadMeshListOnly();
    }

    private unsafe void GraphicShow()
    {
        // Drawing happens only in NODE_GRAPHIC_SHOW mode; in any other mode the call does nothing.
        if (iFormMode == eFormMode.NODE_GRAPHIC_SHOW)
        {
            Module1.GraphicViewerMergeDraw(Module1.graphic_3d_viewer, Module1.mesh_1, Module1.mesh_1_select);
        }
    }

    private unsafe void GraphicDoModelMerge()
    {
        // mesh_1 is emptied and keep is turned off before the merge is applied with argument 0;
        // the boolean result goes into bIsScanSuccess.
        Module1.MeshClear(Module1.mesh_1);
        Module1.MeshMergeSetKeep(Module1.mesh_Merge, false);
        bIsScanSuccess = Module1.MeshMergeApply(Module1.mesh_Merge, 0);
    }

    private unsafe void GraphicOpenBoundingBox(bool bOpen)
    {
        // The flag is set and the list rebuilt only when the requested value differs from the byte
        // at a fixed offset in the viewer; an equal value skips both.
        if ((bOpen ? 1 : 0) != *(byte*)((nint)Module1.graphic_3d_viewer + 304))
        {
            Module1.GraphicViewerMergeSetLeftPushFlag(Module1.graphic_3d_viewer, bOpen);
            GraphicReloadMeshListOnly();
        }
    }

    private unsafe void GraphicRotate(int index)
    {
        Module1.GraphicViewerMergePresetView(Module1.graphic_3d_viewer, Module1.mesh_1, index);
    }

    private unsafe void GraphicMouseDown(int iType, int x, int y)
    {
        Module1.GraphicViewerMergeSetMousePoint(Module1.graphic_3d_viewer, x, y);
    }

    private unsafe void GraphicMouseRotate(int x, int y)
    {
        // Rotation is applied only in show mode; GraphicShow then redraws and checks the mode
        // again.
        if (iFormMode == eFormMode.NODE_GRAPHIC_SHOW)
        {
            Module1.GraphicViewerMergeDragRotate(Module1.graphic_3d_viewer, x, y);
            GraphicShow();
        }
    }

    private unsafe void GraphicMouseTransfer(int x, int y)
    {
        Module1.GraphicViewerMergeDragMove(Module1.graphic_3d_viewer, x, y);
        // Pan, like zoom, redraws without checking the form mode.
        Module1.GraphicViewerMergeDraw(Module1.graphic_3d_viewer, Module1.mesh_1, Module1.mesh_1_select);
    }

    private unsafe void GraphicMouseWheel(int Delta)
    {
        // Only a positive delta zooms in; zero or a negative delta such as -120 zooms out.
        if (Delta > 0)
        {
            Module1.GraphicViewerMergeZoomIn(Module1.graphic_3d_viewer);
        }
        else
        {
            Module1.GraphicViewerMergeZoomOut(Module1.graphic_3d_viewer);
        }
        Module1.GraphicViewerMergeDraw(Module1.graphic_3d_viewer, Module1.mesh_1, Module1.mesh_1_select);
    }

    private unsafe void GraphicReloadMeshListOnly()
    {
        Module1.GraphicViewerMergeBuildList(Module1.graphic_3d_viewer, Module1.mesh_1, 1);
    }

    private unsafe void GraphicMergeClean()
    {
        // Both the sample mesh and the merge state are cleared, so merging starts again from
        // nothing.
        Module1.MeshClear(Module1.mesh_sample);
        Module1.MeshMergeClear(Module1.mesh_Merge);
    }

    private int Lang_MsgDialogShow(int iLanIdx, int iTitleIdx, int iBtnIdx, int iErrIdx)
    {
        MessageBoxForm messageBoxForm = new MessageBoxForm();
        // The loading mask is turned off only for this exact combination of error 276, button 3
        // and title 3.
        if (iErrIdx == 276 && iBtnIdx == 3 && iTitleIdx == 3)
        {
            Form_LoadingMaskDisable();
        }
        messageBoxForm.strMessage = Module1.StrMessage(iErrIdx);
        messageBoxForm.Lang_MessageBoxFormString(pSLanguage, iLanIdx);
        messageBoxForm.iLangIdx = iLanIdx;
        messageBoxForm.iTitleID = iTitleIdx;
        messageBoxForm.iBtn = iBtnIdx;
        DialogResult result = messageBoxForm.ShowDialog();
        // ShowDialog does not dispose the form on close, so it is disposed here before the result
        // is mapped to an int.
        messageBoxForm.Dispose();
        return Module1.ErrMessageResultParse(result);
    }

    private void RescanSelectionString(string[,] LangString, int iIndex)
    {
        label_SelcetRescan2.Text = LangString[iIndex, 148];
        label_rescanOpt2.Text = LangString[iIndex, 149];
    }

    private unsafe ENUM_FILE_TYPE CheckImportFileType(char* wfile_path)
    {
        ENUM_FILE_TYPE result = Module1.MeshFileType(Module1.mesh_1, wfile_path);
        return result;
    }

    private string SelectScrollingText(string[,] LangString, int iIndex)
    {
        // The column comes from Module1.now_scrolling_index, so the same row gives different text
        // as that index changes.
        return LangString[iIndex, Module1.now_scrolling_index];
    }
}
