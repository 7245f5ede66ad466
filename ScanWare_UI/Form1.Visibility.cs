/*
 * Shows, hides, enables, positions and restyles the main form's controls for each stage of work:
 * the main menu, scan progress, color type choice, model editing, smoothing, erasing and rescan
 * choice. Several methods read shared form state rather than only their arguments: bScanScaned
 * decides whether Rescan, Save and Print can follow the requested state, and iFormMode decides
 * whether the bounding box is closed when view sub-controls are hidden. Button images come from
 * imageList_Type, where the main menu buttons use indexes 0, 4, 8, … 24 in the enabled state and
 * the same index plus 3 in the disabled state. A background loop in LoadingThreadStart polls
 * bAlgProcessing and pushes myDelegate onto the UI thread while it is set. Form_LoadingMaskDisable
 * clears that flag, which stops the polling calls.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ScanWare_UI
{
	public partial class Form1 : Form
	{
		private void ResetPointCloudLocation()
		{
			// Centers the point cloud box horizontally over the progress bar; e.g. bar at X=100
			// with width 400 and box width 200 gives 100 + (200 − 100) = 200.
			int iX = progressBar_Scan.Location.X + (int)(progressBar_Scan.Size.Width / 2.0 - pictureBox_PointCloud.Size.Width / 2.0);
			// Puts the box's bottom edge 10 pixels above the bar; e.g. bar Y=500 and box height
			// 150 gives 500 − 10 − 150 = 340.
			int iY = progressBar_Scan.Location.Y - 10 - pictureBox_PointCloud.Size.Height;
			pictureBox_PointCloud.Location = new Point(iX, iY);
		}

		private void VisibleCancelVideoUI()
		{
			// When maximized, the fixed normal-state position is scaled by the screen's working
			// area, with 944 and 562 as the reference width and height.
			if (WindowState == FormWindowState.Maximized)
			{
				Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
				// The extra 40 is added after scaling; e.g. a 1888-wide working area gives 427·2 +
				// 40 = 894.
				int iX = (int)(427.0 * workingArea.Width / 944) + 40;
				// E.g. a 1124-high working area gives 127·2 = 254.
				int iY = (int)(127.0 * workingArea.Height / 562);
				pictureBox_Scan.Location = new Point(iX, iY);
			}
			else
			{
				pictureBox_Scan.Location = new Point(427, 127);
			}
		}

		private void VisibleTypeModeUI(bool bEnable)
		{
			// The current scan box position is captured before any change so the other branches
			// can reuse its Y, or shift from its X.
			int x = pictureBox_Scan.Location.X;
			int y = pictureBox_Scan.Location.Y;
			panel_NewColorType.Visible = bEnable;
			button_Auto.Visible = bEnable;
			button_Light.Visible = bEnable;
			button_Normal.Visible = bEnable;
			button_Dark.Visible = bEnable;
			label_Title_Color.Visible = bEnable;
			if (bEnable)
			{
				// Lays the panel and scan box side by side around the form's horizontal center.
				// The panel's right edge sits 5 pixels left of center, and the scan box starts 40
				// pixels past that edge. E.g. form width 1000 and panel width 300 give the panel X
				// 195 and the scan box X 535, both at the old Y.
				int width = panel_NewColorType.Size.Width;
				int iX = Size.Width / 2 - width - 5;
				panel_NewColorType.Location = new Point(iX, y);
				pictureBox_Scan.Location = new Point(iX + width + 40, y);
			}
			else if (WindowState != FormWindowState.Maximized)
			{
				// Centers the scan box in the form, counting the title panel's height so the box
				// lands lower. E.g. form 1000×800, title 50 high, box 400×300 gives (300, 275).
				int iX = (Size.Width - pictureBox_Scan.Size.Width) / 2;
				int iY = (Size.Height + panel_newMainFormTitle.Size.Height - pictureBox_Scan.Size.Height) / 2;
				pictureBox_Scan.Location = new Point(iX, iY);
			}
			else
			{
				// In the maximized state the box only moves left. 940 / 23 is integer division,
				// giving 40, so X drops by 40 and Y is kept.
				pictureBox_Scan.Location = new Point(x - 940 / 23, y);
			}
		}

		private void VisibleScanModeUI(bool bEnable)
		{
			// Paints the whole client surface with BackColor to erase anything drawn straight onto
			// the form. The Graphics object is disposed at once to release its device context.
			Graphics graphics = CreateGraphics();
			graphics.Clear(BackColor);
			graphics.Dispose();
			pictureBox_PointCloud.Visible = bEnable;
			progressBar_Scan.Visible = bEnable;
			label_Percent.Visible = bEnable;
			label_ElapsedTime.Visible = bEnable;
			button_Cancel.Visible = bEnable;
			label_Time.Visible = bEnable;
			// Focus goes to Cancel even when bEnable is false; the button is hidden then, so the
			// call may not take effect.
			button_Cancel.Focus();
		}

		private void LoadEditModeGUI(bool bDAS)
		{
			// The true branch sets images on four buttons. The false branch sets only Smooth and
			// Erase, so EraseDo and EraseDone keep whatever image they already had.
			if (bDAS)
			{
				button_Smooth.BackgroundImage = imageList_Type.Images[36];
				button_Erase.BackgroundImage = imageList_Type.Images[40];
				button_EraseDo.BackgroundImage = imageList_Type.Images[40];
				button_EraseDone.BackgroundImage = imageList_Type.Images[60];
			}
			else
			{
				button_Smooth.BackgroundImage = imageList_Type.Images[39];
				button_Erase.BackgroundImage = imageList_Type.Images[43];
			}
		}

		private void Visible_MODEL_EditUI(bool bEnable)
		{
			button_View.Visible = bEnable;
			// Every label is hidden whatever bEnable is; only the buttons follow the argument.
			label_View.Visible = false;
			button_Info.Visible = bEnable;
			label_Info.Visible = false;
			button_Delete.Visible = bEnable;
			label_Delete.Visible = false;
			button_Quality.Visible = bEnable;
			label_Quality.Visible = false;
		}

		private void Disable_ViewMode_SubUI()
		{
			button_ViewHead.Visible = false;
			button_ViewBottom.Visible = false;
			label_ViewBottom.Visible = false;
			button_ViewFront.Visible = false;
			label_ViewFront.Visible = false;
			button_ViewBehind.Visible = false;
			button_ViewLeft.Visible = false;
			button_ViewRight.Visible = false;
			button_ViewRestore.Visible = false;
			label_ViewRestore.Visible = false;
			// The bounding box is closed only while the form is in the graphic-show mode; in other
			// modes only the controls are hidden.
			if (iFormMode == eFormMode.NODE_GRAPHIC_SHOW)
			{
				GraphicOpenBoundingBox(false);
			}
		}

		/// <summary>
		/// Hides the same view sub-controls as Disable_ViewMode_SubUI. It also hides the smoothing,
		/// resolution and second info panel controls, with the same mode check on the bounding box.
		/// </summary>
		private void DisableEditMode_SubUI()
		{
			button_ViewHead.Visible = false;
			button_ViewBottom.Visible = false;
			label_ViewBottom.Visible = false;
			button_ViewFront.Visible = false;
			label_ViewFront.Visible = false;
			button_ViewBehind.Visible = false;
			button_ViewLeft.Visible = false;
			button_ViewRight.Visible = false;
			button_ViewRestore.Visible = false;
			label_ViewRestore.Visible = false;
			label_SmoothStr.Visible = false;
			trackBar_Smooth.Visible = false;
			panel_SmoothPanel.Visible = false;
			label_SmoothIdx.Visible = false;
			button_SmoothRestore.Visible = false;
			label_SmoothRestore.Visible = false;
			button_ResoS.Visible = false;
			label_ResoS.Visible = false;
			button_ResoM.Visible = false;
			label_ResoM.Visible = false;
			button_ResoL.Visible = false;
			label_ResoL.Visible = false;
			panel_Info2.Visible = false;
			if (iFormMode == eFormMode.NODE_GRAPHIC_SHOW)
			{
				GraphicOpenBoundingBox(false);
			}
		}

		private void VisibleInfoMode_UI(bool bEnable, int X, int Y)
		{
			panel_InfoGroup.Visible = bEnable;
		}

		/// <summary>
		/// Detaches the menu, view, edit, rescan and color type controls, plus most of their
		/// labels, from the form's control collection. Remove only detaches, so the controls stay
		/// alive and can be added back.
		/// </summary>
		private void Form1CtrlRemove_SB()
		{
			Controls.Remove(button_Import);
			Controls.Remove(button_Scan);
			Controls.Remove(button_Rescan);
			Controls.Remove(button_Save);
			Controls.Remove(button_Print);
			Controls.Remove(button_Setting);
			Controls.Remove(button_About);
			Controls.Remove(panel6);
			Controls.Remove(pictureBox_leftbar);
			Controls.Remove(pictureBox_buttonbar);
			Controls.Remove(button_View);
			Controls.Remove(button_ViewHead);
			Controls.Remove(button_ViewBottom);
			Controls.Remove(button_ViewFront);
			Controls.Remove(button_ViewBehind);
			Controls.Remove(button_ViewLeft);
			Controls.Remove(button_ViewRight);
			Controls.Remove(button_ViewRestore);
			Controls.Remove(button_Info);
			Controls.Remove(button_Quality);
			Controls.Remove(button_ResoS);
			Controls.Remove(button_ResoM);
			Controls.Remove(button_ResoL);
			Controls.Remove(button_Delete);
			Controls.Remove(button_FlowNext);
			Controls.Remove(label_skipall);
			Controls.Remove(button_MergeScan2);
			Controls.Remove(button_Smooth);
			Controls.Remove(button_objColor);
			Controls.Remove(button_EraseUndo);
			Controls.Remove(button_EraseRedo);
			Controls.Remove(button_Rescan2);
			Controls.Remove(panel_RescanSelect2);
			Controls.Remove(button_TypeSubmit);
			Controls.Remove(button_TypeCancel);
			Controls.Remove(label_TypeSelect);
			Controls.Remove(panel_ColorType);
			Controls.Remove(label_View);
			Controls.Remove(label_ViewBottom);
			Controls.Remove(label_ViewRestore);
			Controls.Remove(label_ResoS);
			Controls.Remove(label_ResoM);
			Controls.Remove(label_ResoL);
			Controls.Remove(label_SmoothRestore);
			Controls.Remove(label_EraseUndo);
			Controls.Remove(label_EraseRedo);
			Controls.Remove(label_Delete);
			Controls.Remove(label_EraseDone);
			Controls.Remove(label_EraseDo);
		}

		/// <summary>
		/// Removes the same buttons and panels as Form1CtrlRemove_SB, except for its labels. It
		/// also removes the scan progress controls: the scan box, point cloud box, progress bar,
		/// Cancel and both time labels.
		/// </summary>
		private void Form1CtrlRemove()
		{
			Controls.Remove(button_Import);
			Controls.Remove(button_Scan);
			Controls.Remove(button_Rescan);
			Controls.Remove(button_Save);
			Controls.Remove(button_Print);
			Controls.Remove(button_Setting);
			Controls.Remove(button_About);
			Controls.Remove(panel6);
			Controls.Remove(pictureBox_leftbar);
			Controls.Remove(pictureBox_buttonbar);
			Controls.Remove(button_View);
			Controls.Remove(button_ViewHead);
			Controls.Remove(button_ViewBottom);
			Controls.Remove(button_ViewFront);
			Controls.Remove(button_ViewBehind);
			Controls.Remove(button_ViewLeft);
			Controls.Remove(button_ViewRight);
			Controls.Remove(button_ViewRestore);
			Controls.Remove(button_Info);
			Controls.Remove(button_Quality);
			Controls.Remove(button_ResoS);
			Controls.Remove(button_ResoM);
			Controls.Remove(button_ResoL);
			Controls.Remove(button_Delete);
			Controls.Remove(button_FlowNext);
			Controls.Remove(label_skipall);
			Controls.Remove(button_MergeScan2);
			Controls.Remove(button_Smooth);
			Controls.Remove(button_objColor);
			Controls.Remove(button_EraseUndo);
			Controls.Remove(button_EraseRedo);
			Controls.Remove(button_Rescan2);
			Controls.Remove(panel_RescanSelect2);
			Controls.Remove(button_TypeSubmit);
			Controls.Remove(button_TypeCancel);
			Controls.Remove(label_TypeSelect);
			Controls.Remove(panel_ColorType);
			Controls.Remove(pictureBox_Scan);
			Controls.Remove(pictureBox_PointCloud);
			Controls.Remove(progressBar_Scan);
			Controls.Remove(button_Cancel);
			Controls.Remove(label_Time);
			Controls.Remove(label_ElapsedTime);
		}

		/// <summary>
		/// Unlike Form_MainMenu_HideorShow, this also toggles pictureBox_buttonbar.
		/// </summary>
		private void VisibleMainMenuButton(bool bVisible)
		{
			button_Import.Visible = bVisible;
			button_Scan.Visible = bVisible;
			button_Rescan.Visible = bVisible;
			button_Save.Visible = bVisible;
			button_Print.Visible = bVisible;
			button_Setting.Visible = bVisible;
			button_About.Visible = bVisible;
			panel6.Visible = bVisible;
			pictureBox_leftbar.Visible = bVisible;
			pictureBox_buttonbar.Visible = bVisible;
			panel_mainMenuPanel.Visible = bVisible;
		}

		private void VisibleEditButton_CSA(bool bVisible)
		{
			button_View.Visible = bVisible;
			button_Info.Visible = bVisible;
			button_Quality.Visible = bVisible;
			button_Delete.Visible = bVisible;
			// FlowNext is the inverse of the edit buttons: it shows exactly when they are hidden.
			button_FlowNext.Visible = !bVisible;
			label_skipall.Visible = false;
		}

		private void EnableEditButton_CSA(bool bEnable)
		{
			button_View.Enabled = bEnable;
			button_Info.Enabled = bEnable;
			button_Quality.Enabled = bEnable;
			button_Delete.Enabled = bEnable;
			// FlowNext always stays enabled and label_skipall always disabled, whatever bEnable
			// is.
			button_FlowNext.Enabled = true;
			label_skipall.Enabled = false;
		}

		private void EnableFinalButton(bool bEnable)
		{
			button_Scan.Enabled = bEnable;
			button_Import.Enabled = bEnable;
			button_Rescan.Enabled = bEnable;
			button_Save.Enabled = bEnable;
			button_Print.Enabled = bEnable;
			button_Setting.Enabled = bEnable;
			button_About.Enabled = bEnable;
			// Each button's disabled image sits 3 places after its enabled one; e.g. Scan uses
			// index 0 when enabled and 3 when disabled.
			if (bEnable)
			{
				button_Scan.BackgroundImage = imageList_Type.Images[0];
				button_Import.BackgroundImage = imageList_Type.Images[4];
				button_Rescan.BackgroundImage = imageList_Type.Images[8];
				button_Save.BackgroundImage = imageList_Type.Images[12];
				button_Print.BackgroundImage = imageList_Type.Images[16];
				button_Setting.BackgroundImage = imageList_Type.Images[20];
				button_About.BackgroundImage = imageList_Type.Images[24];
			}
			else
			{
				button_Scan.BackgroundImage = imageList_Type.Images[3];
				button_Import.BackgroundImage = imageList_Type.Images[7];
				button_Rescan.BackgroundImage = imageList_Type.Images[11];
				button_Save.BackgroundImage = imageList_Type.Images[15];
				button_Print.BackgroundImage = imageList_Type.Images[19];
				button_Setting.BackgroundImage = imageList_Type.Images[23];
				button_About.BackgroundImage = imageList_Type.Images[27];
			}
		}

		/// <summary>
		/// A fixed mixed state: Scan and Rescan are disabled and get their disabled images, and the
		/// other five are enabled and get their enabled images.
		/// </summary>
		private void EnableFinalButton_HH()
		{
			button_Scan.Enabled = false;
			button_Import.Enabled = true;
			button_Rescan.Enabled = false;
			button_Save.Enabled = true;
			button_Print.Enabled = true;
			button_Setting.Enabled = true;
			button_About.Enabled = true;
			button_Scan.BackgroundImage = imageList_Type.Images[3];
			button_Import.BackgroundImage = imageList_Type.Images[4];
			button_Rescan.BackgroundImage = imageList_Type.Images[11];
			button_Save.BackgroundImage = imageList_Type.Images[12];
			button_Print.BackgroundImage = imageList_Type.Images[16];
			button_Setting.BackgroundImage = imageList_Type.Images[20];
			button_About.BackgroundImage = imageList_Type.Images[24];
		}

		private void VisibleFinalButton(bool bEnable)
		{
			button_Scan.Visible = bEnable;
			button_Import.Visible = bEnable;
			button_Rescan.Visible = bEnable;
			button_Save.Visible = bEnable;
			button_Print.Visible = bEnable;
			button_Setting.Visible = bEnable;
			button_About.Visible = bEnable;
		}

		private void EnableSmoothMenuButton(bool bEnable)
		{
			// Only Scan, About and Rescan are changed here; the other menu buttons keep their
			// current state and images.
			if (bEnable)
			{
				button_Scan.BackgroundImage = imageList_Type.Images[0];
				button_About.BackgroundImage = imageList_Type.Images[24];
				button_Rescan.Enabled = bEnable;
				button_Rescan.BackgroundImage = imageList_Type.Images[8];
			}
			else
			{
				button_Scan.BackgroundImage = imageList_Type.Images[3];
				button_About.BackgroundImage = imageList_Type.Images[27];
				button_Rescan.Enabled = bEnable;
				button_Rescan.BackgroundImage = imageList_Type.Images[11];
			}
			button_About.Enabled = bEnable;
			button_Scan.Enabled = bEnable;
		}

		/// <summary>
		/// Makes every menu button visible. It enables the ones usable before any scan result
		/// exists and keeps Rescan, Save and Print disabled. No images are changed.
		/// </summary>
		private void EnableMainMenuButtonAftPreScan()
		{
			button_Scan.Visible = true;
			button_Import.Visible = true;
			button_Rescan.Visible = true;
			button_Save.Visible = true;
			button_Print.Visible = true;
			panel6.Visible = true;
			button_Setting.Visible = true;
			button_About.Visible = true;
			button_Scan.Enabled = true;
			button_Import.Enabled = true;
			button_Rescan.Enabled = false;
			button_Save.Enabled = false;
			button_Print.Enabled = false;
			button_Setting.Enabled = true;
			button_About.Enabled = true;
		}

		private void EnableMainMenuButtonStatus(bool bEnable)
		{
			if (bEnable)
			{
				button_Scan.BackgroundImage = imageList_Type.Images[0];
				button_Import.BackgroundImage = imageList_Type.Images[4];
				button_Setting.BackgroundImage = imageList_Type.Images[20];
				button_About.BackgroundImage = imageList_Type.Images[24];
			}
			else
			{
				button_Scan.BackgroundImage = imageList_Type.Images[3];
				button_Import.BackgroundImage = imageList_Type.Images[7];
				button_Setting.BackgroundImage = imageList_Type.Images[23];
				button_About.BackgroundImage = imageList_Type.Images[27];
			}
			// Rescan, Save and Print follow bEnable only once a scan has completed. Until then
			// they stay disabled with their disabled images even when bEnable is true.
			if (bScanScaned)
			{
				button_Rescan.Enabled = bEnable;
				button_Save.Enabled = bEnable;
				button_Print.Enabled = bEnable;
				button_Rescan.BackgroundImage = imageList_Type.Images[8];
				button_Save.BackgroundImage = imageList_Type.Images[12];
				button_Print.BackgroundImage = imageList_Type.Images[16];
			}
			else
			{
				button_Rescan.Enabled = false;
				button_Save.Enabled = false;
				button_Print.Enabled = false;
				button_Rescan.BackgroundImage = imageList_Type.Images[11];
				button_Save.BackgroundImage = imageList_Type.Images[15];
				button_Print.BackgroundImage = imageList_Type.Images[19];
			}
			button_Setting.Enabled = bEnable;
			button_About.Enabled = bEnable;
			button_Import.Enabled = bEnable;
			button_Scan.Enabled = bEnable;
			button_Light.Enabled = bEnable;
			button_Normal.Enabled = bEnable;
			button_Dark.Enabled = bEnable;
		}

		private void Enable_MainButton_AfterScan(bool bEnable)
		{
			// The Rescan image set here is overwritten by the bScanScaned branch below, so that
			// branch decides Rescan's final image.
			if (bEnable)
			{
				button_Scan.BackgroundImage = imageList_Type.Images[0];
				button_Rescan.BackgroundImage = imageList_Type.Images[8];
				button_About.BackgroundImage = imageList_Type.Images[24];
			}
			else
			{
				button_Scan.BackgroundImage = imageList_Type.Images[3];
				button_Rescan.BackgroundImage = imageList_Type.Images[11];
				button_About.BackgroundImage = imageList_Type.Images[27];
			}
			// Print's image is changed only when a scan exists; otherwise Print keeps its current
			// image. Its Enabled state is not touched here.
			if (bScanScaned)
			{
				button_Rescan.Enabled = bEnable;
				button_Rescan.BackgroundImage = imageList_Type.Images[8];
				button_Print.BackgroundImage = imageList_Type.Images[19];
			}
			else
			{
				button_Rescan.Enabled = false;
				button_Rescan.BackgroundImage = imageList_Type.Images[11];
			}
			button_About.Enabled = bEnable;
			button_Scan.Enabled = bEnable;
			// Save's image and Enabled state follow bEnable directly, without the bScanScaned
			// check.
			button_Save.BackgroundImage = imageList_Type.Images[bEnable ? 12 : 15];
			button_Save.Enabled = bEnable;
		}

		private void VisibleEraseModeUI(bool bEnable)
		{
			button_View.Visible = bEnable;
			label_View.Visible = false;
			// EraseDo and its label stay hidden in every case, and the Undo and Redo labels are
			// hidden too; only their buttons follow bEnable.
			button_EraseDo.Visible = false;
			label_EraseDo.Visible = false;
			button_EraseUndo.Visible = bEnable;
			label_EraseUndo.Visible = false;
			button_EraseRedo.Visible = bEnable;
			label_EraseRedo.Visible = false;
			button_FlowNext.Visible = bEnable;
			label_Erase.Visible = bEnable;
			pictureBox_EraseHelp.Visible = bEnable;
			if (bEnable)
			{
				// Stacks Undo and Redo one and two button heights below View, and moves their
				// labels the same distance from View's label. E.g. View at Y=100 with height 50
				// puts Undo at 150 and Redo at 200.
				int x = button_View.Location.X;
				int y = button_View.Location.Y;
				int height = button_View.Size.Height;
				int x2 = label_View.Location.X;
				int y2 = label_View.Location.Y;
				button_EraseUndo.Location = new Point(x, y + height);
				label_EraseUndo.Location = new Point(x2, y2 + height);
				button_EraseRedo.Location = new Point(x, y + height * 2);
				label_EraseRedo.Location = new Point(x2, y2 + height * 2);
			}
		}

		private void VisEnable_Rescan_UI(bool bEnable)
		{
			button_View.Visible = bEnable;
			button_Info.Visible = bEnable;
			button_Quality.Visible = bEnable;
			// The object color button is always hidden here; the other four buttons follow bEnable
			// for both visibility and enabled state.
			button_objColor.Visible = false;
			button_Delete.Visible = bEnable;
			button_View.Enabled = bEnable;
			button_Info.Enabled = bEnable;
			button_Quality.Enabled = bEnable;
			button_Delete.Enabled = bEnable;
		}

		private void Visible_3DModel_UI(bool bEnable)
		{
			button_Smooth.Visible = bEnable;
			button_Erase.Visible = bEnable;
			button_View.Visible = bEnable;
			label_View.Visible = false;
			button_Info.Visible = bEnable;
			label_Info.Visible = false;
			button_Quality.Visible = bEnable;
			label_Quality.Visible = false;
			button_Delete.Visible = bEnable;
			label_Delete.Visible = false;
		}

		private void Enable_3DModel_UI(bool bEnable)
		{
			button_Smooth.Enabled = bEnable;
			button_Erase.Enabled = bEnable;
			button_View.Enabled = bEnable;
			label_View.Enabled = false;
			button_Info.Enabled = bEnable;
			label_Info.Enabled = false;
			button_Quality.Enabled = bEnable;
			label_Quality.Enabled = false;
			button_Delete.Enabled = bEnable;
			label_Delete.Enabled = false;
		}

		private void VisibleSmoothModeUI(bool bEnable)
		{
			button_View.Visible = bEnable;
			label_View.Visible = false;
			// The track bar is always hidden in this method, while the smoothing panel follows
			// bEnable.
			trackBar_Smooth.Visible = false;
			button_SmoothRestore.Visible = bEnable;
			label_SmoothIdx.Visible = bEnable;
			button_FlowNext.Visible = bEnable;
			label_Smooth.Visible = bEnable;
			pictureBox_smoothHelp.Visible = bEnable;
			panel_SmoothPanel.Visible = bEnable;
		}

		private void EnabledSmoothModeUI(bool bEnable)
		{
			button_View.Enabled = bEnable;
			label_View.Enabled = false;
			trackBar_Smooth.Enabled = bEnable;
			button_SmoothRestore.Enabled = bEnable;
			label_SmoothIdx.Enabled = bEnable;
			button_FlowNext.Enabled = true;
			// Besides changing Enabled, this toggles the visibility of the smoothing label and
			// help picture.
			label_Smooth.Visible = bEnable;
			pictureBox_smoothHelp.Visible = bEnable;
		}

		private void EnableEraseModeUI(bool bEnable)
		{
			button_View.Enabled = bEnable;
			label_View.Enabled = bEnable;
			// EraseDo and its label stay disabled and FlowNext stays enabled in every case.
			button_EraseDo.Enabled = false;
			label_EraseDo.Enabled = false;
			button_EraseUndo.Enabled = bEnable;
			label_EraseUndo.Enabled = bEnable;
			button_EraseRedo.Enabled = bEnable;
			label_EraseRedo.Enabled = bEnable;
			button_FlowNext.Enabled = true;
		}

		private void SetEraseModeOpen(bool bOpen)
		{
			// Keeps the erase flag and the cursor in step: the custom MyCur cursor is shown only
			// while erasing is open.
			bEditEraseOpen = bOpen;
			if (bOpen)
			{
				Cursor = MyCur;
			}
			else
			{
				Cursor = Cursors.Default;
			}
		}

		private void DrawColorTypeButton(int iType)
		{
			// Only the matching button is painted green with black text. The other buttons keep
			// their current colors, and a value matching no case changes nothing.
			switch (iType)
			{
			case (int)Module1.SCAN_COLOR_TYPE_DEF.FORM_SCAN_AUTO_COLOR:
				button_Auto.BackColor = Color.Green;
				button_Auto.ForeColor = Color.Black;
				break;
			case (int)Module1.SCAN_COLOR_TYPE_DEF.FORM_SCAN_BRIGHT_COLOR:
				button_Light.BackColor = Color.Green;
				button_Light.ForeColor = Color.Black;
				break;
			case (int)Module1.SCAN_COLOR_TYPE_DEF.FORM_SCAN_NORMAL_COLOR:
				button_Normal.BackColor = Color.Green;
				button_Normal.ForeColor = Color.Black;
				break;
			case (int)Module1.SCAN_COLOR_TYPE_DEF.FORM_SCAN_DARK_COLOR:
				button_Dark.BackColor = Color.Green;
				button_Dark.ForeColor = Color.Black;
				break;
			}
		}

		private void Form_MainMenu_HideorShow(bool bshow)
		{
			button_Scan.Visible = bshow;
			button_Import.Visible = bshow;
			button_Rescan.Visible = bshow;
			button_Save.Visible = bshow;
			button_Print.Visible = bshow;
			button_Setting.Visible = bshow;
			button_About.Visible = bshow;
			pictureBox_leftbar.Visible = bshow;
			panel6.Visible = bshow;
			panel_mainMenuPanel.Visible = bshow;
		}

		private void EnableColorTypeView(bool bEnable, int iX, int iY)
		{
			if (bEnable)
			{
				// The panel is placed 75 pixels right of the given X, at the given Y.
				panel_ColorType.Location = new Point(iX + 75, iY);
				panel_ColorType.Visible = true;
			}
			else
			{
				panel_ColorType.Visible = false;
			}
		}

		private void Form_LoadingMaskDisable()
		{
			panel_Loading.Visible = false;
			// Restores full opacity and the system control color.
			Opacity = 1.0;
			BackColor = SystemColors.Control;
			// Clearing bAlgProcessing stops LoadingThreadStart from invoking myDelegate on its
			// next pass.
			bAlgProcessing = false;
			// Refresh invalidates the form and repaints it and its children right away, not on a
			// later paint message.
			Refresh();
		}

		private void RefreshUIMethod()
		{
			// Forces a synchronous repaint of the form and all its child controls.
			Refresh();
		}

		/// <summary>
		/// Meant to run on a non-UI thread. While bAlgProcessing is set, it calls myDelegate on the
		/// UI thread about every pass until the form enters MODE_EXITING.
		/// </summary>
		private void LoadingThreadStart()
		{
			while (iFormMode != eFormMode.MODE_EXITING)
			{
				if (bAlgProcessing)
				{
					// Invoke waits until the delegate has run on the UI thread, so each pass
					// finishes before the next sleep. Running this loop on the UI thread itself
					// would block that thread.
					Invoke(myDelegate);
				}
				// Pauses between checks so the flag is polled rather than spun on.
				Module1.Sleep(500u);
			}
		}

		private void VisibleRescanSelectUI(bool bVisible)
		{
			panel_RescanSelect2.Visible = bVisible;
			label_SelcetRescan2.Visible = bVisible;
			label_rescanOpt2.Visible = bVisible;
			button_Rescan2.Visible = bVisible;
			button_MergeScan2.Visible = bVisible;
		}

		private void ReloadJPfont()
		{
			// A new Font object is created on each call, in point units with character set 0.
			label_Connect.Font = new Font("MS PGothic", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
		}
	}
}
