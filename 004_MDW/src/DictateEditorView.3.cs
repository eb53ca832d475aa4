/*
 * Implements the dictation editor form's view operations that callers use to push work items,
 * templates, macros, button states and messages into the UI. Almost every public method first
 * checks isNotMainThread and, when called from another thread, re-queues itself on the UI thread
 * and returns. Invoke is used where the caller must wait for the UI to be updated (loading a
 * dictation, templates, macros, attending, lockdown), and BeginInvoke where only a flag changes.
 * State shared with other threads (_worklistItem, _canModify, _mode, _spellcheckBroken, the macro
 * and template lists) is read and written under _sync. SetDictation drives most of the flow: it
 * resets the view, applies the item's permissions through lockDown, fills the header via
 * UpdateDictationUI and loads the report content and the template whose worktype code matches the
 * item.
 */
namespace MDW 
{
    
    using System;
    using System.Windows.Forms;
    using EvnoRex.Cds;
    using CdsLib = EvnoRex.Cds;
    
    
    public partial class DictateEditorView : System.Windows.Forms.Form 
    {
        /// <summary>
        /// Makes the editor read-only or editable and switches the editing buttons to match, using
        /// synchronous Invoke so the state is in place when the caller continues. A locked editor
        /// is painted grey (#C8C8C8) and an editable one white.
        /// </summary>
        private void lockDown(bool locked) 
        {
            if (isNotMainThread()) 
            {
    	        this.Invoke(new MethodInvoker(delegate { lockDown(locked); }));
    	        return;
            }
            _editCtrl.Editable = !locked;
            if (_editCtrl.Editable)
            {
                _editCtrl.SetRenderStyle("div.contentEditor", "backgroundColor", "white");
            }
            else
            {
                _editCtrl.SetRenderStyle("div.contentEditor", "backgroundColor", "#C8C8C8");
            }

            lbDocumentModels.Enabled = !locked;
            lbMacros.Enabled = !locked;
            btnAttending.Enabled = !locked;
            btnVoiceEdit.Enabled = !locked;

            btnSection.Enabled = !locked;
            btnStat.Enabled = !locked;
            btnSpellCheck.Enabled = !locked;

            // Buttons for a feature listed in DisabledFeatures are left untouched, so a lock or
            // unlock never enables them. A null DisabledFeatures list means every feature is
            // allowed.
            if (CdsLib.Workflow.Instance.Visuals.DisabledFeatures == null || !CdsLib.Workflow.Instance.Visuals.DisabledFeatures.Contains(CdsLib.Features.SubSections)) {
                btnSubSection.Enabled = !locked;
            }
            if (CdsLib.Workflow.Instance.Visuals.DisabledFeatures == null || !CdsLib.Workflow.Instance.Visuals.DisabledFeatures.Contains(CdsLib.Features.Lists)) {
                btnList.Enabled = !locked;
            }

            if (CdsLib.Workflow.Instance.Visuals.DisabledFeatures == null || !CdsLib.Workflow.Instance.Visuals.DisabledFeatures.Contains(CdsLib.Features.Clipboard))
            {
                btnCut.Enabled = !locked;
                btnPaste.Enabled = !locked;
                btnCopy.Enabled = !locked;
            }

            if (CdsLib.Workflow.Instance.Visuals.DisabledFeatures == null || !CdsLib.Workflow.Instance.Visuals.DisabledFeatures.Contains(CdsLib.Features.BoldItalicUnderline))
            {
                btnItalic.Enabled = !locked;
                btnBold.Enabled = !locked;
                btnUnderline.Enabled = !locked;
            }

            // btnVoiceEdit was set to !locked above, so this branch runs whenever the view is
            // locked and raises the "Interactive" UI action with false.
            if (!btnVoiceEdit.Enabled)
            {
                OnUIAction("Interactive", false);
            }

        }

        /// <summary>
        /// Only disables the voice-edit button. The mode text and the checked state are left as
        /// they are until SetInteractive runs again.
        /// </summary>
        public void DisableInteractive() 
        {
            if (isNotMainThread()) 
            {
    	        this.BeginInvoke(new MethodInvoker(delegate { DisableInteractive(); }));
    	        return;
            }
            btnVoiceEdit.Enabled = false;
            CentralController.LOG.Info("interactive button has been disabled in editor view");
        }


        /// <summary>
        /// Connects or disconnects the speech control for self-editing and updates the mode label.
        /// The result is whether voice edit is still enabled. Called off the UI thread, it queues
        /// itself and returns the button's current state, which the queued call may later change.
        /// </summary>
        public bool SetInteractive(bool interactive) 
        {
            if (isNotMainThread()) 
            {
    	        this.BeginInvoke(new MethodInvoker(delegate { SetInteractive(interactive); }));
    	        return btnVoiceEdit.Enabled;
            }
            bool canModify = false;
            // _canModify is set by SetDictation from the item's UpdateReport action. If it is
            // false, nothing below runs and the button state is returned unchanged.
            lock (_sync)
            {
                canModify = _canModify;
            }

            if (canModify) 
            {
                if (btnVoiceEdit.Enabled) 
                {
                    if (interactive) 	
                    {
                        try
                        {
                            CentralController.LOG.Debug("Enable Interactive Begin");
                            _localRecognizerController.ConnectSpeechControl(_editCtrl, CdsLib.Workflow.Instance.Login.CurrentUser.AuthorProfileId);
                            CentralController.LOG.Debug("Enable Interactive End");
                        }
                        catch (Exception e) 
                        {
                            CentralController.LOG.Error("failed to turn on interactive", e);
                            OnDisplayError("1003", EvnoRex.Cds.Localization.Dialogs_Errors.c1003Msg, EvnoRex.Cds.Localization.Dialogs_Errors.c1003Title,
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            // A failed connect disables the button. The check below then falls
                            // into the else branch, which forces LIVE MODE and unchecks the
                            // button, so a failure never leaves the view showing SELF EDIT MODE.
                            btnVoiceEdit.Enabled = false;
                        }
                    }
                    else 
                    {
                        try
                        {
                            CentralController.LOG.Debug("Disable Interactive Begin");
					
                            _localRecognizerController.DisconnectSpeechControl();

                            CentralController.LOG.Debug("Disable Interactive End");
                        }
                        catch (Exception e) 
                        {
                            CentralController.LOG.Error("failed to turn off interactive", e);
                            OnDisplayError("1004", EvnoRex.Cds.Localization.Dialogs_Errors.c1004Msg, EvnoRex.Cds.Localization.Dialogs_Errors.c1004Title,
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            // Same fallback as a failed connect: the button is disabled and the
                            // mode is reset to LIVE MODE below.
                            btnVoiceEdit.Enabled = false;
                        }
                    }
                }

                string newModeText = null;
                // Example: interactive=true with a successful connect keeps the button enabled, so
                // the mode becomes "SELF EDIT MODE" and the button is checked. With
                // interactive=false the mode becomes "LIVE MODE".
                if (btnVoiceEdit.Enabled) 
                {
                    // _mode is written under _sync because other threads may read it. The text is
                    // copied to a local so the label is set outside the lock.
                    lock (_sync)
                    {
                        if (interactive) 
                        {
                            _mode = "SELF EDIT MODE";
                        } 
                        else 
                        {
                            _mode = "LIVE MODE";
                        }

                        newModeText = _mode;
                    }

                    setStatusText(newModeText);
                    btnVoiceEdit.Checked = interactive;

                    CentralController.LOG.Info("toggle interactive: " + Convert.ToString(interactive));

                }
                else 
                {
                    lock (_sync)
                    {
                        _mode = "LIVE MODE";
                        newModeText = _mode;
                    }

                    setStatusText(newModeText);
                    btnVoiceEdit.Checked = false;
                }
            }

            return btnVoiceEdit.Enabled;
        }


        /// <summary>
        /// Only switches the edit control's highlighting of relevant text.
        /// </summary>
        public void SetRelevance(bool enabled) 
        {
            if (isNotMainThread()) 
            {
    	        this.BeginInvoke(new MethodInvoker(delegate { SetRelevance(enabled); }));
    	        return;
            }
            _editCtrl.HighlightRelevantText = enabled;
        }


        /// <summary>
        /// The incoming confidence is a percentage, and the control's threshold is its complement
        /// as a fraction. For example, 80 gives 1.0 - 0.8 = 0.2, and 0 gives 1.0.
        /// </summary>
        public void SetConfidence(double confidence) 
        {
            if (isNotMainThread()) 
            {
    	        this.BeginInvoke(new MethodInvoker(delegate { SetConfidence(confidence); }));
    	        return;
            }
            _editCtrl.ConfidenceThreshold = 1.0 - (confidence / 100.0);
            CentralController.LOG.Info("confidence set: " + Convert.ToString(confidence));
        }


        /// <summary>
        /// Turns on-the-fly spell checking on or off. After one failure the feature is marked
        /// broken.
        /// </summary>
        public void SetAutoSpellCheck(bool enabled) 
        {
            // The broken flag is checked before marshaling, so once it is set every later call
            // returns here without touching the control or showing the error again.
            lock (_sync)
            {
                if (_spellcheckBroken) 
                {
                    return;
                }
            }

            if (isNotMainThread()) 
            {
    	        this.BeginInvoke(new MethodInvoker(delegate { SetAutoSpellCheck(enabled); }));
    	        return;
            }

            CentralController.LOG.Info("toggle spellcheck on fly: " + Convert.ToString(enabled));
            try
            {
                _editCtrl.SpellCheckOnTheFly = enabled;
            } 
            catch (Exception spellCheckOnFlyException)
            {
                CentralController.LOG.Error("toggle spellcheck on fly FAILED", spellCheckOnFlyException);
                OnDisplayError("1005", EvnoRex.Cds.Localization.Dialogs_Errors.c1005Msg, EvnoRex.Cds.Localization.Dialogs_Errors.c1005Title,
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // Set only after the error has been shown, so error 1005 appears once per failure
                // and later toggles are ignored.
                lock (_sync)
                {
                    _spellcheckBroken = true;
                }
            }
        }


        /// <summary>
        /// Shows a status message under the editor: dark red when error is true, otherwise dark
        /// green. The text replaces any earlier message.
        /// </summary>
        public void SetMessage(string message, bool error) 
        {
            if (isNotMainThread()) 
            {
    	        this.BeginInvoke(new MethodInvoker(delegate { SetMessage(message, error); }));
    	        return;
            }
            lblError.TextLabel = message;
            if (error) 
            {
                lblError.ForeColor = System.Drawing.Color.DarkRed;
            }
            else 
            {
                lblError.ForeColor = System.Drawing.Color.DarkGreen;
            }
        }


        /// <summary>
        /// Only sets the stat button's checked look. No click handler runs and the report's stat
        /// flag is not changed here.
        /// </summary>
        public void SetStat(bool enabled) 
        {
            if (isNotMainThread()) 
            {
    	        this.BeginInvoke(new MethodInvoker(delegate { SetStat(enabled); }));
    	        return;
            }
            btnStat.Checked = enabled;
        }


        /// <summary>
        /// Switches the live/batch toggle. If the sign button currently shows the Unsign label, its
        /// click handler is run first as if the user pressed it, before the toggle is set.
        /// </summary>
        public void SetLiveMode(bool enabled) 
        {
            if (isNotMainThread()) 
            {
    	        this.BeginInvoke(new MethodInvoker(delegate { SetLiveMode(enabled); }));
    	        return;
            }

            if (btnSign.TextLabel == EvnoRex.Cds.Localization.FullDictationWindow.UnsignButton)
            {
                btnSign_Click(null, new EventArgs());
            }

            btnLiveBatch.Checked = enabled;
        }

        /// <summary>
        /// unsign=true means the report is signed. The button then offers Unsign and the editor
        /// becomes read-only with the grey background used by lockDown. false restores the Sign
        /// button and an editable white editor. The other editing buttons are not changed.
        /// </summary>
        public void SetSignMode(bool unsign)
        {
            if (isNotMainThread()) 
            {
    	        this.BeginInvoke(new MethodInvoker(delegate { SetSignMode(unsign); }));
    	        return;
            }
            if (unsign)
            {
                btnSign.Image = MDW.Properties.Resources.Unsign32;
                btnSign.TextLabel = EvnoRex.Cds.Localization.FullDictationWindow.UnsignButton;
                toolTip1.SetToolTip(btnSign, EvnoRex.Cds.Localization.FullDictationWindow.UnsignButtonToolTip);
                _editCtrl.Editable = false;
                _editCtrl.SetRenderStyle("div.contentEditor", "backgroundColor", "#C8C8C8");
            }
            else
            {
                btnSign.Image = MDW.Properties.Resources.Sign32; 
                btnSign.TextLabel = EvnoRex.Cds.Localization.FullDictationWindow.SignButton;
                toolTip1.SetToolTip(btnSign, EvnoRex.Cds.Localization.FullDictationWindow.SignButtonToolTip);
                _editCtrl.Editable = true;
                _editCtrl.SetRenderStyle("div.contentEditor", "backgroundColor", "white");
            }
        }

        /// <summary>
        /// Copies each flag of the navigation-button state onto its button and shows the index text
        /// (the position among the work items).
        /// </summary>
        public void SetUINavButtons(UINavButtons buttons)
        {
            if (isNotMainThread()) 
            {
    	        this.BeginInvoke(new MethodInvoker(delegate { SetUINavButtons(buttons); }));
    	        return;
            }

            lblIndexCount.TextLabel = buttons.IndexText;

            btnSave.Enabled = buttons.SaveEnabled;
            btnSign.Enabled = buttons.SignEnabled;
            btnNext.Enabled = buttons.NextEnabled;
            btnPrevious.Enabled = buttons.PrevEnabled;
            btnSendToMT.Enabled = buttons.SendToEnabled;
            
            // Suspend keeps its current state when the Suspend feature is disabled, whatever
            // SuspendEnabled says.
            if (CdsLib.Workflow.Instance.Visuals.DisabledFeatures == null || !CdsLib.Workflow.Instance.Visuals.DisabledFeatures.Contains(CdsLib.Features.Suspend))
            {
                btnSuspend.Enabled = buttons.SuspendEnabled;
            }
            btnRelease.Enabled = buttons.ReleaseEnabled;
            btnDelete.Enabled = buttons.DeleteEndabled;
            btnLiveBatch.Enabled = buttons.LiveBatchEnabled;
            // A disabled live/batch toggle is also unchecked, so it can't stay in live mode while
            // it can't be switched back.
            if (!buttons.LiveBatchEnabled)
            {
                btnLiveBatch.Checked = false;
            }
            btnVoiceEdit.Enabled = buttons.VoiceEditEnabled;
        }

        /// <summary>
        /// Loads a work item into the editor. Invoke is used so the caller returns only after the
        /// whole item is shown. The order matters: Reset runs before the item's permissions and
        /// content are applied, and lockDown comes before the content so editability follows
        /// UpdateReport.
        /// </summary>
        public void SetDictation(WorkItem worklistItem, bool liveEnabled) 
        {
            if (isNotMainThread()) 
            {
    	        this.Invoke(new MethodInvoker(delegate { SetDictation(worklistItem, liveEnabled); }));
    	        return;
            }

            CentralController.LOG.Debug("entered EditorView.SetDictation");

            lock (_sync)
            {
                // The item is stored before Reset and the template lookup, so SetTemplates and
                // UpdateVisibleTemplates can match worktype codes against it.
                _worklistItem = worklistItem;
            }

            CentralController.LOG.Debug("editorView (reset)");
            Reset();

            bool canModify = false;
            lock (_sync)
            {
                // Only items whose actions include UpdateReport can be modified. This flag also
                // gates SetInteractive.
                _canModify = CentralController.ActionsContain(worklistItem.Actions, WorkItemAction.UpdateReport);
                canModify = _canModify;
            }

            CentralController.LOG.Debug("editorView (lockdown)");
            lockDown(!canModify);

            string authorName = "";
            if (worklistItem.Report != null && worklistItem.Report.Author != null)
            {
                // Built as "Last, First Middle". A missing Report or Author leaves the label and
                // its tooltip empty.
                authorName = worklistItem.Report.Author.LastName + ", " + worklistItem.Report.Author.FirstName + " " + worklistItem.Report.Author.MiddleName;
            }
            lblAuthorName.TextLabel = authorName;
            toolTip1.SetToolTip(lblAuthorName, authorName);

            // The attending button is disabled when the logged-in author is already of type
            // Attending, and enabled otherwise.
            if (CdsLib.Workflow.Instance.CdsEndPoint.Author.Type == CdsLib.UserType.Attending)
            {
                btnAttending.Enabled = false;
            }
            else
            {
                btnAttending.Enabled = true;
            }

            CentralController.LOG.Debug("editorView (set attending)");
            SetAttending(worklistItem.Report == null ? null : worklistItem.Report.Responsible);

            // The minimal window button needs live mode to be available and the item must not
            // carry ProhibitMiniDictateWindow.
            btnMinimal.Enabled = liveEnabled && (!CentralController.ActionsContain(worklistItem.Actions, WorkItemAction.ProhibitMiniDictateWindow));
            txtNotesAdd.Enabled = CentralController.ActionsContain(worklistItem.Actions, WorkItemAction.NoteEntry);

            CentralController.LOG.Debug("editorView (update dictation ui)");
            UpdateDictationUI(worklistItem);

            CentralController.LOG.Debug("editorView (set content in editor)");
            // Stored content is loaded only when it is non-empty. An empty or missing report keeps
            // whatever Reset left in the editor.
            if (worklistItem.Report != null && !string.IsNullOrEmpty(worklistItem.Report.Content))
            {
                _editCtrl.LoadDocumentSetAsXmlString(worklistItem.Report.Content);
                CentralController.LOG.Debug("editorView (done setting content)");
                
                CentralController.LOG.Info("Setting content into editor, length: " + Convert.ToString(worklistItem.Report.Content.Length));
            }

            // Only the first template whose worktype code equals the item's is loaded. Any failure
            // during the lookup or the load is logged and shown as error 1006 rather than stopping
            // the item from loading.
            try
            {
                int allTemplatesCount = 0;
                lock (_sync)
                {
                    if (_allTemplates != null)
                    {
                        allTemplatesCount = _allTemplates.Count;
                    }
                }

                if (worklistItem.Worktype != null && !string.IsNullOrEmpty(worklistItem.Worktype.Code) && 
                    allTemplatesCount > 0)
                {
                    // The count is read once under the lock, and each element is fetched under the
                    // lock separately. This keeps _sync free while SetTemplateIntoEditor does its
                    // slower work.
                    for (int i = 0; i < allTemplatesCount; i++)
                    {
                        CdsLib.Template temp = null;
                        lock (_sync)
                        {
                            temp = _allTemplates[i];
                        }

                        if (temp.Worktype != null && 
                            temp.Worktype.Code == worklistItem.Worktype.Code)
                        {
                            SetTemplateIntoEditor(temp);
                            break;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                CentralController.LOG.Error("failed to load document model into the edit control", err);
                OnDisplayError("1006", EvnoRex.Cds.Localization.Dialogs_Errors.c1006Msg, EvnoRex.Cds.Localization.Dialogs_Errors.c1006Title,
                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            CentralController.LOG.Debug("leaving EditorView.SetDictation");
        }


        /// <summary>
        /// Refreshes the header from the item: window title, patient MRN, birth date, name, sex and
        /// stat flag, notes history and exam list. It also stores the item again so later template
        /// matching uses it.
        /// </summary>
        public void UpdateDictationUI(WorkItem worklistItem) 
        {
            if (isNotMainThread()) 
            {
    	        this.Invoke(new MethodInvoker(delegate { UpdateDictationUI(worklistItem); }));
    	        return;
            }

            lock (_sync)
            {
                _worklistItem = worklistItem;
            }

            this.Text = CdsLib.Workflow.Instance.Visuals.EditorWindowTitle;

            // With a null Report, the patient labels and the stat button keep their previous
            // values. Only the notes, exam label and exam list are refreshed.
            if (worklistItem.Report != null)
            {
                if (worklistItem.Report.Patient != null)
                {
                    lblMRN.TextLabel = worklistItem.Report.Patient.Mrn == null ? "" : worklistItem.Report.Patient.Mrn;

                    // The date is always formatted as MM/dd/yyyy with the invariant culture, so
                    // the display does not depend on regional settings. A missing date shows an
                    // empty label.
                    lblDOB.TextLabel = worklistItem.Report.Patient.DateOfBirth.HasValue ?
                            worklistItem.Report.Patient.DateOfBirth.Value.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "";

                    
                    // With a null Name, the name label is left as it was rather than cleared.
                    if (worklistItem.Report.Patient.Name != null)
                    {
                        lblName.TextLabel = worklistItem.Report.Patient.Name.LastName + ", ";
                        lblName.TextLabel += worklistItem.Report.Patient.Name.FirstName + " ";
                        lblName.TextLabel += worklistItem.Report.Patient.Name.MiddleName;
                    }

                    // MALE maps to "M" and FEMALE to "F". Any other value, or no value, shows "U".
                    if (worklistItem.Report.Patient.Sex.HasValue)
                    {
                        if (worklistItem.Report.Patient.Sex.Value == CdsLib.Sex.MALE)
                        {
                            lblSex.TextLabel = "M";
                        } else if (worklistItem.Report.Patient.Sex.Value == CdsLib.Sex.FEMALE)
                        {
                            lblSex.TextLabel = "F";
                        } else
                        {
                            lblSex.TextLabel = "U";
                        }
                    }
                    else
                    {
                        lblSex.TextLabel = "U";
                    }
                }

                if (worklistItem.Report != null)
                {
                    btnStat.Checked = worklistItem.Report.IsStat;
                }
                else
                {
                    btnStat.Checked = false;
                }
            }

            txtNotesHistory.Text = getReportComments(worklistItem.Report);

            string examInfo = (worklistItem.Description != null) ? worklistItem.Description : "";
            lblExam.TextLabel = examInfo;
            updateExamList(worklistItem);
        }


        /// <summary>
        /// Only switches the release button.
        /// </summary>
        public void SetReleaseEnabled(bool enabled) 
        {
            if (isNotMainThread()) 
            {
    	        this.BeginInvoke(new MethodInvoker(delegate { SetReleaseEnabled(enabled); }));
    	        return;
            }
            btnRelease.Enabled = enabled;
        }


        /// <summary>
        /// Shows the responsible person as "Last, First Middle" on the label and the button
        /// tooltip. Null clears both.
        /// </summary>
        public void SetAttending(CdsLib.PersonName attending) 
        {
            if (isNotMainThread()) 
            {
    	        this.Invoke(new MethodInvoker(delegate { SetAttending(attending); }));
    	        return;
            }
            string attendingName = "";
            if (attending != null) 
            {
                attendingName = attending.LastName + ", " + attending.FirstName + " " + attending.MiddleName;
            }
            toolTip1.SetToolTip(btnAttending, attendingName);
            lblAttending.TextLabel = attendingName;
        }


        /// <summary>
        /// Toggles the exam checkbox at index. It does not set a given state, so two calls cancel
        /// each other. Calls whose originalSender is this view are ignored, so a change that
        /// started here is not applied a second time.
        /// </summary>
        public void SetListItemCheck(object originalSender, int index) 
        {
            MethodInvoker methodInvokerDelegate = null;

            if (originalSender != this) 
            {
                if (isNotMainThread()) 
                {
                    if (methodInvokerDelegate == null)
                        methodInvokerDelegate = delegate { SetListItemCheck(originalSender, index); };

                    this.BeginInvoke(methodInvokerDelegate);
                    return;
                }
                ZaldeTia.CheckBoxCtrl checkbox = lstExams.Items.Get(index);
                // The new state is the inverse of the current one, for example checked becomes
                // unchecked.
                checkbox.Checked =! checkbox.Checked;
                CentralController.LOG.InfoFormat("checked associated exam #{0} : {1}", Convert.ToString(index), Convert.ToString(checkbox.Checked));
            }
        }


        /// <summary>
        /// Sets up the send-to button for the given recipients. A null or empty array disables the
        /// button. Otherwise the button's enabled state is left unchanged.
        /// </summary>
        public void SetSendToList(string[] recipients, bool omitSendToContextualMenu) 
        {
            if (recipients == null || recipients.Length == 0) 
            {
                btnSendToMT.Enabled = false;
            }
            else
            {
                // In this mode only the first recipient is shown, on a second line of the label,
                // and there is no menu to choose another.
                if (omitSendToContextualMenu)
                {
                    btnSendToMT.TextLabel = EvnoRex.Cds.Localization.FullDictationWindow.SendButton + "\n" + recipients[0];
                    btnSendToMT.ContextMenu = null;
                    return;
                }
                btnSendToMT.TextLabel = EvnoRex.Cds.Localization.FullDictationWindow.SendButton;
                // Each recipient becomes one menu item, and its click handler receives the
                // recipient as the item text. A new menu replaces the previous one.
                ContextMenu c = new ContextMenu();
                foreach (string recipient in recipients) 
                {
                    MenuItem item = new MenuItem(recipient);
                    item.Click += new EventHandler(this.sendToContextMenu_Click);
                    c.MenuItems.Add(item);
                }
                btnSendToMT.ContextMenu = c;
            }
        }


        /// <summary>
        /// Disables navigation, sign and send-to, then raises the "SendTo" action with the clicked
        /// menu item's text as the recipient. The buttons stay disabled until something re-enables
        /// them, for example SetUINavButtons.
        /// </summary>
        private void sendToContextMenu_Click(object sender, System.EventArgs e) 
        {
            btnNext.Enabled = false;
            btnPrevious.Enabled = false;
            btnSign.Enabled = false;
            btnSendToMT.Enabled = false;
            OnUIAction("SendTo", ((System.Windows.Forms.MenuItem) sender).Text);
        }


        /// <summary>
        /// Replaces the macro list with the iterator's contents and rebuilds the visible rows.
        /// Invoke makes the caller wait until the list box is refilled.
        /// </summary>
        public void SetMacros(CdsLib.MacroIterator macrosIter) 
        {
            if (isNotMainThread())
            {
                this.Invoke(new MethodInvoker(delegate { SetMacros(macrosIter); }));
                return;
            }
            lbMacros.Rows.Clear();

            lock (_sync)
            {
                _allMacros.Clear();
                _availableMacros.Clear();

                // A null iterator leaves both lists and the list box empty and returns before
                // UpdateVisibleMacros.
                if (macrosIter == null)
                {
                    return;
                }

                // Reset is called first, so an iterator that was already used is still read from
                // the start.
                macrosIter.Reset();
                while (macrosIter.MoveNext())
                {
                    CdsLib.Macro curMacro = macrosIter.Current;
                    _allMacros.Add(curMacro);
                }
            }

            UpdateVisibleMacros();
        }


        /// <summary>
        /// Rebuilds the macro list box from _allMacros, applying the shared-macros filter. It runs
        /// again whenever the filter or the macro set changes.
        /// </summary>
        public void UpdateVisibleMacros() 
        {
            if (this.InvokeRequired)
            {
                MethodInvoker methodInvoker = delegate
                {
                    UpdateVisibleMacros();
                };
                this.BeginInvoke(methodInvoker);
                return;
            }

            lock (_sync)
            {
                lbMacros.Rows.Clear();
                lbMacros.Columns.Clear();

                // The single column is 5 pixels narrower than the list box.
                lbMacros.Columns.Add(new ZaldeTia.ListBoxCtrl.Column("Name", lbMacros.Width - 5));
                // _availableMacros gets exactly one entry per added row, in the same order, so row
                // i of lbMacros corresponds to _availableMacros[i].
                _availableMacros = new System.Collections.Generic.List<CdsLib.Macro>();

                if (_allMacros != null)
                {
                    for (int i = 0; i < _allMacros.Count; i++)
                    {
                        CdsLib.Macro curMacro = _allMacros[i];

                        // Shared macros are listed only when cbShowSharedMacros is checked.
                        // Non-shared macros are always listed.
                        if (cbShowSharedMacros.Checked || !curMacro.IsShared)
                        {
                            ZaldeTia.ListBoxCtrl.Row lbRow = new ZaldeTia.ListBoxCtrl.Row();
                            // The row shows the description, and falls back to the name when the
                            // description is null or empty.
                            if (string.IsNullOrEmpty(curMacro.Description))
                            {
                                lbRow.Add(new ZaldeTia.ListBoxCtrl.RowItem(curMacro.Name));
                            }
                            else
                            {
                                lbRow.Add(new ZaldeTia.ListBoxCtrl.RowItem(curMacro.Description));
                            }

                            lbMacros.Rows.Add(lbRow);
                            _availableMacros.Add(curMacro);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Replaces the template list with the iterator's contents and refreshes the visible rows.
        /// If a template matches the current item's worktype code, it is loaded into the editor
        /// before the list is rebuilt.
        /// </summary>
        public void SetTemplates(CdsLib.TemplateIterator templateIter)
        {
            if (isNotMainThread())
            {
                this.Invoke(new MethodInvoker(delegate { SetTemplates(templateIter); }));
                return;
            }
            lbDocumentModels.Rows.Clear();

            CdsLib.Template worklistTemplate = null;
            lock (_sync)
            {
                _allTemplates.Clear();
                _availableTemplates.Clear();

                // A null iterator leaves both lists and the list box empty. No template is loaded
                // and the rows are not rebuilt.
                if (templateIter == null)
                {
                    return;
                }

                templateIter.Reset();
                while (templateIter.MoveNext())
                {
                    CdsLib.Template curTemplate = templateIter.Current;
                    _allTemplates.Add(curTemplate);
                    // Every match overwrites the previous one, so the last matching template wins.
                    // SetDictation, by contrast, loads the first match.
                    if (_worklistItem != null && _worklistItem.Worktype != null && curTemplate.Worktype != null &&
                        _worklistItem.Worktype.Code == curTemplate.Worktype.Code)
                    {
                        worklistTemplate = curTemplate;
                    }
                }
            }

            // The template is loaded outside the lock because SetTemplateIntoEditor may contact
            // the server.
            if (worklistTemplate != null) {
                SetTemplateIntoEditor(worklistTemplate);
            }
            UpdateVisibleTemplates();
        }


        /// <summary>
        /// Rebuilds the document-model list box from _allTemplates. Templates with no worktype are
        /// skipped entirely. Shared ones appear only when cbShowSharedDMs is checked. Each row
        /// shows the worktype description.
        /// </summary>
        public void UpdateVisibleTemplates()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker methodInvoker = delegate
                                              {
                                                  UpdateVisibleTemplates();
                                              };
                this.BeginInvoke(methodInvoker);
                return;
            }

            lbDocumentModels.Rows.Clear();
            lbDocumentModels.Columns.Clear();

            lbDocumentModels.Columns.Add(new ZaldeTia.ListBoxCtrl.Column("Name", lbDocumentModels.Width - 5));

            lock (_sync)
            {
                _availableTemplates.Clear();

                if (_allTemplates != null)
                {
                    for (int i = 0; i < _allTemplates.Count; i++)
                    {
                        CdsLib.Template curTemplate = _allTemplates[i];
                        if (curTemplate.Worktype != null)
                        {
                            if (cbShowSharedDMs.Checked || !curTemplate.IsShared)
                            {
                                if (curTemplate.Worktype == null)
                                {
                                    throw new NullReferenceException("Template.Worktype cannot be null");
                                }

                                ZaldeTia.ListBoxCtrl.Row lbRow = new ZaldeTia.ListBoxCtrl.Row();
                                lbRow.Add(new ZaldeTia.ListBoxCtrl.RowItem(curTemplate.Worktype.Description));
                                lbDocumentModels.Rows.Add(lbRow);

                                // The row whose worktype code matches the current item is
                                // selected. SelectionClear runs first, so at most one row is
                                // selected: the last match.
                                if (_worklistItem != null && _worklistItem.Worktype != null &&
                                    _worklistItem.Worktype.Code == curTemplate.Worktype.Code)
                                {
                                    lbDocumentModels.Rows.SelectionClear();
                                    lbDocumentModels.Rows.SelectionAdd(lbDocumentModels.Rows.IndexOf(lbRow));
                                }
                                 // As with macros, each entry added here matches a row, so row i
                                 // corresponds to _availableTemplates[i].
                                 _availableTemplates.Add(curTemplate);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies a template to the first document in the editor. If the resulting document does
        /// not yet carry the template's worktype code, the template's sections are inserted as
        /// well. A null template does nothing. Errors are logged and shown as warning 1007.
        /// </summary>
        public void SetTemplateIntoEditor(CdsLib.Template template)
        {
            if (isNotMainThread())
            {
                this.Invoke(new MethodInvoker(delegate { SetTemplateIntoEditor (template); }));
                return;
            }
            try
            {
                if (template != null)
                {
                    // Passed by ref, so the call may replace template with a fully loaded instance
                    // whose Content and Worktype are used below.
                    CdsLib.Workflow.Instance.TemplateManager.LoadTemplate(ref template);

                    EvnoRexEditCtrl2Lib.CdsEditorDocument document = (EvnoRexEditCtrl2Lib.CdsEditorDocument)_editCtrl.GetDocumentSet().GetDocument(0);
                    document.SetDocumentModelAsXmlString(template.Content, "", "");
                    
                    // The document is saved back to XML so the worktype code it now carries can be
                    // read.
                    string saved = _editCtrl.SaveDocumentAsXmlString(0);
                    
                    System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                    // With no resolver, external entities or DTDs in the saved XML are not fetched
                    // while parsing.
                    xDoc.XmlResolver = null;
	                xDoc.LoadXml(saved);
                    System.Xml.XmlNamespaceManager ns = new System.Xml.XmlNamespaceManager(xDoc.NameTable);
                    ns.AddNamespace("mm", "http://welrevan.com/cdaExtensions");
                    // Looks for the code attribute of a worktype element in the cdaExtensions
                    // namespace, anywhere in the document.
                    System.Xml.XmlNode worktype = xDoc.SelectSingleNode("//mm:worktype/@code", ns);
                    // Sections are inserted when the attribute is missing or its code differs from
                    // the template's. When the codes already match, only the document model is
                    // set.
                    if (worktype == null || worktype.Value != template.Worktype.Code)
                    {
                        document.InsertSectionTemplatesAsXmlString(template.Content);
                        setStatusText("Insert template for worktype " + template.Worktype.Description);
                    }
                }
            } 
            catch (Exception err)
            {
                CentralController.LOG.Error("An error occurred while downloading the DocumentModel from the server", err);
                OnDisplayError("1007", EvnoRex.Cds.Localization.Dialogs_Errors.c1007Msg, EvnoRex.Cds.Localization.Dialogs_Errors.c1007Title,
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// The change is made on the UI thread, and does nothing there when the button is already
        /// in the requested state.
        /// </summary>
        public void EnableSubmitAudioBtn(bool enabled)
        {
            if (isNotMainThread())
            {
                this.BeginInvoke(new MethodInvoker(delegate { EnableSubmitAudioBtn(enabled); }));
                return;
            }
            
            if (btnSubmit.Enabled == enabled)
            {
                return;
            }
            btnSubmit.Enabled = enabled;
        }

        /// <summary>
        /// Unlike EnableSubmitAudioBtn, the "already in this state" check runs on the calling
        /// thread, before marshaling. A call that matches the current state therefore returns
        /// without queuing anything.
        /// </summary>
        public void EnableSignBtn(bool enabled)
        {
            if (btnSign.Enabled == enabled)
            {
                return;
            }
            
            if (isNotMainThread())
            {
                this.BeginInvoke(new MethodInvoker(delegate { EnableSignBtn(enabled); }));
                return;
            }
            btnSign.Enabled = enabled;
        }


        /// <summary>
        /// Enables or disables send-to and suspend together. Suspend is only touched when the
        /// Suspend feature is not disabled.
        /// </summary>
        public void EnableSendToMTAndSuspend(bool enabled)
        {
            if (isNotMainThread())
            {
                this.BeginInvoke(new MethodInvoker(delegate { EnableSendToMTAndSuspend(enabled); }));
                return;
            }

            if (CdsLib.Workflow.Instance.Visuals.DisabledFeatures == null || !CdsLib.Workflow.Instance.Visuals.DisabledFeatures.Contains(CdsLib.Features.Suspend))
            {
                btnSuspend.Enabled = enabled;
            }
            btnSendToMT.Enabled = enabled;
        }


        /// <summary>
        /// True when the current thread is not the one recorded in _mainThread. Callers use this to
        /// decide whether to marshal via Invoke or BeginInvoke.
        /// </summary>
        private bool isNotMainThread() 
        {
            try 
            {
                // Reading Handle creates the window handle if it does not exist yet, because
                // Invoke and BeginInvoke need one. Any exception from that is ignored, and the
                // thread comparison still runs.
                if (!IsHandleCreated) this.Handle.ToString();
            } 
            catch (Exception) 
            {
                //swallow
            }
            return (System.Threading.Thread.CurrentThread.ManagedThreadId != _mainThread);
        }


        /// <summary>
        /// Does not marshal to the UI thread. It is called from SetInteractive and
        /// SetTemplateIntoEditor, which have already moved onto the UI thread.
        /// </summary>
        private void setStatusText(string text) 
        {
            lblStatus.TextLabel = text;
        }
    }
}
