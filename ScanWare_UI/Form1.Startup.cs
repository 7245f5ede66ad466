/*
 * Starts the main window and keeps its texts in the chosen language. Form1_Load loads the language
 * table, builds the two help panels, applies the language saved in the profile, starts the
 * background loading thread and then the graphics and the device. Form1_Shown follows with the
 * GDPR prompt, the tips and any file named on the command line. The mouse handlers turn presses
 * and drags on the model into rotation, translation or erase selection. Every language change goes
 * through Lang_SetLanguage, which stores the row in iLangIndex for dialogs opened later and
 * rewrites each text from pSLanguage.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace ScanWare_UI
{
    public partial class Form1 : Form
    {
        // The language row the window shows (0-8, Module1.LANG_ID).
        private int iLangIndex;

        /// <summary>
        /// iLangIndex gets its value from the Lang_SetLanguage call here, before Form1_Shown passes
        /// it to the tips dialog.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The language table from the nine files beside the exe.
            Lang_LoadStringFromFile(AppDomain.CurrentDomain.BaseDirectory);
            // The erase cursor: the cross-hair (no cursor file ships).
            MyCur = Cursors.Cross;

            // The help panels sit hidden in the middle of the window until their help button
            // shows them.
            smoothDlg = new SmoothHelpInfo();
            eraseDlg = new EraseHelpInfo();
            smoothDlg.Visible = false;
            eraseDlg.Visible = false;
            // The position is computed once, from the window's outer size at load. For example, a
            // 1000×700 window and a 400×300 panel give (300, 200).
            smoothDlg.Location = new System.Drawing.Point(this.Size.Width / 2 - smoothDlg.Size.Width / 2, this.Size.Height / 2 - smoothDlg.Size.Height / 2);
            eraseDlg.Location = new System.Drawing.Point(this.Size.Width / 2 - eraseDlg.Size.Width / 2, this.Size.Height / 2 - eraseDlg.Size.Height / 2);
            this.Controls.Add(smoothDlg);
            this.Controls.Add(eraseDlg);

            // Every translated text, in the saved language.
            Lang_SetLanguage(int.Parse(Module1.cfg_PELVILIAProfile_Read("Language")));

            // The loading thread refreshes the window through myDelegate while an algorithm runs,
            // until Form1_FormClosing sets MODE_EXITING.
            myDelegate = RefreshUIMethod;
            // myDelegate is assigned before the thread starts, so LoadingThreadStart never finds
            // it unset. IsBackground lets the process end when the window closes even if the
            // thread is still running.
            LoadingThread = new Thread(LoadingThreadStart);
            LoadingThread.IsBackground = true;
            LoadingThread.Start();

            GraphicInitialize();
            Device_Start();
        }

        // The device chooser, shown before the window loads, in the saved language.
        internal void Lang_UpdateSelector(Form_Selector selector)
        {
            // The table is loaded here because this runs before Form1_Load. Form1_Load then loads
            // it again from the same folder.
            Lang_LoadStringFromFile(AppDomain.CurrentDomain.BaseDirectory);
            selector.Lang_UpdateSelectorFormString(pSLanguage, int.Parse(Module1.cfg_PELVILIAProfile_Read("Language")));
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // The GDPR panel asks until the user has chosen: Feedback and GDPR are both 0 until then.
            if (Module1.cfg_PELVILIAProfile_Read("Feedback") == "0" && Module1.cfg_PELVILIAProfile_Read("GDPR") == "0")
            {
                // BringToFront lifts the panel above the other controls. It stays up until
                // GDPR_Choose hides it.
                panel_GDPR.Enabled = true;
                panel_GDPR.Visible = true;
                panel_GDPR.BringToFront();
            }
            // The tips, on the first showing while the profile's tip flag (Settings) is on.
            if (Form_TipsFirstShow && Module1.cfg_PELVILIAProfile_Read("Form_Tip") == "1")
            {
                // The flag is cleared before the dialog opens, so the test above fails from then
                // on unless the flag is set again.
                Form_TipsFirstShow = false;
                // The using disposes the dialog after ShowDialog returns, because a modally shown
                // form is only hidden when it closes.
                using (Form_Tips tips = new Form_Tips())
                {
                    tips.Lang_UpdateTipsFormString(pSLanguage, iLangIndex);
                    tips.ShowDialog(this);
                }
            }
            // The file named on the command line opens once the window shows.
            if (strArgument != null)
            {
                // strArgument is null when no file was given. Because ShowDialog blocks, the
                // import runs only after the tips dialog has been closed.
                GraphicImportFile(strArgument);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Closing runs Form1_FormClosing, which ends the loading thread.
        private void button_formClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A press on the model starts a drag: GraphicMouseDown stores the point that Form1_MouseMove
        /// rotates (left button) or translates (other buttons) from. While erasing, the left button
        /// strokes over the model instead, selecting what it passes over.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            // Presses are ignored while another view is shown or an algorithm runs, so no drag
            // starts mid-processing, and bMouseDown keeps its earlier value.
            if (iFormMode == eFormMode.NODE_GRAPHIC_SHOW && bAlgProcessing == false)
            {
                bMouseDown = true;
                iMouseDown_X = e.X;
                iMouseDown_Y = e.Y;
                // GraphicMouseDown runs for every button, erase strokes included, and its first
                // argument is always 0 here.
                GraphicMouseDown(0, e.X, e.Y);
                if (bEditEraseOpen && e.Button == MouseButtons.Left)
                {
                    // The press itself selects, so a click without movement still selects the
                    // point under it.
                    GraphicEraseSelect(e.X, e.Y);
                }
            }
        }

        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            // A move acts only after an accepted press has set bMouseDown. A move with no press
            // does nothing.
            if (bMouseDown == true)
            {
                // The checks run in this order: with erase open, the left button only selects and
                // never rotates. Any other button value translates, even while erasing.
                if (bEditEraseOpen && e.Button == MouseButtons.Left)
                {
                    GraphicEraseSelect(e.X, e.Y);
                }
                else if (e.Button == MouseButtons.Left)
                {
                    GraphicMouseRotate(e.X, e.Y);
                }
                else
                {
                    GraphicMouseTransfer(e.X, e.Y);
                }
            }
        }

        // Allow and Disable store the choice as Form_Setting does: Feedback and GDPR as opposites.
        private void button_GDPR_Allow_Click(object sender, EventArgs e)
        {
            GDPR_Choose(1);
        }

        private void button_GDPR_Disable_Click(object sender, EventArgs e)
        {
            GDPR_Choose(0);
        }

        /// <summary>
        /// After either choice one of the two keys is 1, so the Form1_Shown test, which needs both
        /// at 0, fails at later starts. Allow writes Feedback 1 and GDPR 0; Disable writes Feedback
        /// 0 and GDPR 1.
        /// </summary>
        private void GDPR_Choose(int iFeedback)
        {
            Module1.cfg_PELVILIAProfile_Feedback_Save(iFeedback);
            Module1.cfg_PELVILIAProfile_GDPR_Save(1 - iFeedback);
            panel_GDPR.Enabled = false;
            panel_GDPR.Visible = false;
        }

        private void linkLabel_GDPR1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Module1.cfg_PELVILIAProfile_Open("GDPR1URL");
        }

        private void linkLabel_GDPR2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Module1.cfg_PELVILIAProfile_Open("GDPR2URL");
        }

        /// <summary>
        /// The Settings dialog saves what it shows; on return the window and the message boxes take
        /// the saved language at once. Retry (its Calibrate button) opens the calibration.
        /// </summary>
        private void button_Setting_Click(object sender, EventArgs e)
        {
            // result is declared outside the using so it can still be tested after the dialog is
            // disposed.
            DialogResult result;
            using (Form_Setting setting = new Form_Setting())
            {
                // The dialog receives the current table and row, the turntable port and the model,
                // and it shows the device name.
                setting.LangStringSetting = pSLanguage;
                setting.iLangIndex = iLangIndex;
                setting.iCOM = iTurnTablePortNum;
                setting.iModelIndex = iModelIndex;
                setting.SetLabelMachineString(SDeviceName);
                result = setting.ShowDialog(this);
            }
            // This runs for every dialog result, Cancel included, so the window always ends up
            // matching the profile's Language value. int.Parse throws FormatException if that
            // value is not a whole number.
            Lang_SetLanguage(int.Parse(Module1.cfg_PELVILIAProfile_Read("Language")));
            if (result == DialogResult.Retry)
            {
                // Calibration opens only after the settings dialog is disposed and the new
                // language applied, so it is built with the new iLangIndex.
                using (Form_Calibrate calibrate = new Form_Calibrate())
                {
                    calibrate.iModelIndex = iModelIndex;
                    calibrate.iDevicePort = iTurnTablePortNum;
                    calibrate.bIsNewCameraModule = bIsNewCameraModule;
                    calibrate.Lang_UpdateCalibrateFormString(pSLanguage, iLangIndex);
                    calibrate.ShowDialog(this);
                }
            }
        }

        // Every translated text of the window, its help panels and the message boxes.
        private void Lang_SetLanguage(int iIndex)
        {
            // Stored first, since the tips, settings and calibration dialogs opened later take
            // this row.
            iLangIndex = iIndex;
            Lang_MainFormString(iIndex);
            RescanSelectionString(pSLanguage, iIndex);
            Lang_UpdateTypeLabelString(iIndex, iColorType);
            // The pre-scan panel shows the rescan variant until its handler picks the other.
            Lang_MultiscanTipsString(iIndex);
            Lang_RescanTipsString(iIndex);
            // smoothDlg and eraseDlg are used here, so this must not run before Form1_Load creates
            // them.
            smoothDlg.SmoothStringSetting = pSLanguage;
            smoothDlg.SmoothHelpInfoSetString(iIndex);
            eraseDlg.SmoothStringSetting = pSLanguage;
            eraseDlg.EraseHelpInfoSetString(iIndex);
            // The message boxes get the same table and row, so their texts switch together with
            // the window.
            Module1.ImportString2MessageBox(pSLanguage, iIndex);
            // This runs only for the Japanese row, and only after every text has been set.
            if (iIndex == (int)Module1.LANG_ID.LANG_日本語)
            {
                ReloadJPfont();
            }
        }

        private void Lang_MainFormString(int iIndex)
        {
            // Every text is the pSLanguage entry at row iIndex and at the column given by its
            // Lang_Tag value.
            string Lang_Str(Module1.Lang_Tag tag) => pSLanguage[iIndex, (int)tag];

            button_Scan.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_SCAN);
            button_Import.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_IMPORT);
            button_Rescan.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_RESCAN);
            button_Save.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_SAVE);
            button_Print.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_PRINT);
            button_Setting.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_SETTING);
            button_About.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_ABOUT);
            label_LiveView.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_LIVEVIEW);
            label_InProcess.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_INPROCESS);
            label_pseudo.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_PSEUDO);
            label_ElapsedTime.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_ELAPSED);
            button_Cancel.Text = Lang_Str(Module1.Lang_Tag.FORM_BUTTON_CANCEL);
            // Chained assignments give a button and its caption label the same text.
            button_View.Text = label_View.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_VIEW);
            button_Info.Text = label_Info.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_INFO);
            button_Quality.Text = label_Quality.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_QUALITY);
            button_Smooth.Text = label_Smooth.Text = label_SmoothStr.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_SMOOTH);
            button_Erase.Text = label_Erase.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_ERASE);
            button_Delete.Text = label_Delete.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_DELETE);
            button_objColor.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_COLOR);
            button_ViewHead.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_VIEW_TOP);
            button_ViewBottom.Text = label_ViewBottom.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_VIEW_BOTTOM);
            button_ViewFront.Text = label_ViewFront.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_VIEW_FRONT);
            button_ViewBehind.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_VIEW_BACK);
            button_ViewLeft.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_VIEW_LEFT);
            button_ViewRight.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_VIEW_RIGHT);
            button_ViewRestore.Text = label_ViewRestore.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_VIEW_RESET);
            button_ResoS.Text = label_ResoS.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_RESO_LOW);
            button_ResoM.Text = label_ResoM.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_RESO_MEDIUM);
            button_ResoL.Text = label_ResoL.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_RESO_HIGH);
            button_SmoothRestore.Text = label_SmoothRestore.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_RESTORE);
            button_EraseUndo.Text = label_EraseUndo.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_UNDO);
            button_EraseRedo.Text = label_EraseRedo.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_REDO);
            button_EraseDo.Text = label_EraseDo.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_APPLY);
            button_EraseDone.Text = label_EraseDone.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_DONE);
            button_FlowNext.Text = Lang_Str(Module1.Lang_Tag.FORM_BUTTON_NEXT);
            button_bSkipAll.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_SKIPALL);
            label_skipall.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_SKIPALL_STEPS);
            show_quality_result.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_SHOW_QUALITY);
            label_ConTitle.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_CON_TITLE);
            label_ConTitleMulti.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_CON_MULTI_TITLE);
            label_ConTitleBusy.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_CON_BUSY_TITLE);
            label_NoTurntable_Title.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_NOTURNTABLE_TITLE);
            // strConnectNo and strNoTurnTableCon are kept in fields as well as shown.
            // strConnectMulti and strConnectBusy are only stored, not shown here.
            label_Connect.Text = strConnectNo = Lang_Str(Module1.Lang_Tag.FORM_MAIN_CON_NO);
            strConnectMulti = Lang_Str(Module1.Lang_Tag.FORM_MAIN_CON_MULTI);
            strConnectBusy = Lang_Str(Module1.Lang_Tag.FORM_MAIN_CON_BUSY);
            label_NoTurnTable.Text = strNoTurnTableCon = Lang_Str(Module1.Lang_Tag.FORM_MAIN_NOTURNTABLE);
            button_Connect.Text = Lang_Str(Module1.Lang_Tag.FORM_BUTTON_RETRY);
            label_Loading.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_LOADING);
            label_strInfo.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_SCAN_COMPLETE);
            label4.Text = label2.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_MODEL_INFO);
            label_strHeight.Text = label_strHeight2.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_HEIGHT);
            label_strLength.Text = label_strLength2.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_LENGTH);
            label_strWidth.Text = label_strWidth2.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_WIDTH);
            label_strVolume.Text = label_strVolume2.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_VOLUME);
            label_strVertice.Text = label_strVertice2.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_VERTICES);
            label_strFace.Text = label_strFace2.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_FACES);
            label_strCTime.Text = label_strCTime2.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_CREATED);
            button_OK.Text = button_OK2.Text = button_ScanBall_OK.Text = Lang_Str(Module1.Lang_Tag.FORM_BUTTON_OK);
            button_NewColorOK.Text = button_TypeSubmit.Text = Lang_Str(Module1.Lang_Tag.FORM_BUTTON_OK);
            label8.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_QUALITY_CHECK);
            label13.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_CALI_BALL);
            label9.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_RADIUS_ERROR);
            label10.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_MEAN_SQUARE_ERROR);
            label_str_Quality_Hight.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_HEIGHT_ERROR);
            label14.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_RESULT);
            label_SelectMethod_Title.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_METHOD_TITLE);
            label_SelectMethod_Content.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_METHOD_CONTENT);
            button_quick.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_QUICK);
            button_complete.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_COMPLETE);
            // The link is the closing "learn more" words.
            linkLabel_GDPR1.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_GDPR) + " " + Lang_Str(Module1.Lang_Tag.FORM_MAIN_LEARN_MORE);
            // The link covers exactly the closing words. For example, a 40-character GDPR text and
            // a 10-character learn-more text give Text length 51 (40 + 1 + 10), so the link starts
            // at 51 - 10 = 41 and runs for 10.
            linkLabel_GDPR1.LinkArea = new LinkArea(linkLabel_GDPR1.Text.Length - Lang_Str(Module1.Lang_Tag.FORM_MAIN_LEARN_MORE).Length, Lang_Str(Module1.Lang_Tag.FORM_MAIN_LEARN_MORE).Length);
            linkLabel_GDPR2.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_GDPR_POLICY);
            // The whole policy text is the link.
            linkLabel_GDPR2.LinkArea = new LinkArea(0, linkLabel_GDPR2.Text.Length);
            button_GDPR_Allow.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_ALLOW);
            button_GDPR_Disable.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_DISABLE);
            label_UTitle.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_UPDATE_TITLE);
            label_UContent.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_UPDATE_CONTENT);
            label_UTimeString.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_TIME_LEFT);
            button_TypeCancel.Text = Lang_Str(Module1.Lang_Tag.FORM_BUTTON_CANCEL);
            label_Title_Color.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_OBJECT_COLOR);
            button_Auto.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_AUTO);
            button_Light.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_BRIGHT);
            button_Normal.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_NORMAL);
            button_Dark.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_DARK);
            label_newAuto.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_NEW_AUTO);
            label_newLight.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_NEW_LIGHT);
            label_newNormal.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_NEW_NORMAL);
            label_newDark.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_NEW_DARK);
            button_Rescan2.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_NEW_SCAN);
            button_MergeScan2.Text = Lang_Str(Module1.Lang_Tag.FORM_MAIN_MERGE_SCAN);
        }
    }
}
