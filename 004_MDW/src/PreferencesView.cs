/*
 * Keeps a list of name/value properties in step with the dialog's check boxes and combo boxes,
 * loads it from a remote author profile and saves it back. The constructor fills the four
 * function-button lists, picks default selections and copies the control state into the list
 * through prePopulate. After that, each control's change handler rewrites its entry through
 * updatePref. SetVisible reloads from the server only while the list is empty. LoadPrefs merges
 * the remote properties over the local ones by name and pushes each into its control. OK and Apply
 * save the list and raise PreferencesUpdated with it as an array. Calls from other threads are
 * sent to the thread that built the form, whose id is kept in _mainThread.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;

using System.IO;
using System.Media;
using System.Threading;

namespace MDW
{
    public partial class PreferencesView : System.Windows.Forms.Form
    {
        /// @brief Event called when preferences are saved so they can be loaded elsewhere.
        public delegate void PreferencesUpdatedEventHandler(object o, SyteLio.Property[] prefs);
        /// <summary>
        /// Raised by OK and Apply after savePrefs has run, with the whole property list as an
        /// array.
        /// </summary>
        public event PreferencesUpdatedEventHandler PreferencesUpdated;
        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        protected void OnPreferencesUpdated(SyteLio.Property[] prefs)
        {
            if (PreferencesUpdated != null)
                PreferencesUpdated(this, prefs);
        }

        /// @brief Event to link back to editor to display an error or message.
        public delegate System.Windows.Forms.DialogResult DisplayErrorEventHandler(string messageCode, string message, string caption,
            System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton);
        public event DisplayErrorEventHandler DisplayError;
        /// <summary>
        /// The error paths in LoadPrefs, savePrefs and loadSinglePref all come through here, and
        /// DisplayError is called with no null check. So a handler must be subscribed before any of
        /// them can run, or the call itself throws.
        /// </summary>
        protected System.Windows.Forms.DialogResult OnDisplayError(string messageCode, string message, string caption,
            System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton)
        {
            return DisplayError(messageCode, message, caption, buttons, icon, defaultButton);
        }

        /// @brief Only hides the form instead of disposing it, so its variables can be used again if the form is shown again.
        protected override void Dispose(bool disposing)
        {
            // base.Dispose is not called here, so the controls and components stay alive after
            // Close or Dispose; only RealDispose releases them.
            this.Hide();
        }

        /// @brief Actually dispose of variables
        public void RealDispose()
        {
            MethodInvoker lambdaRealDispose = null;
            // Invoke blocks, so a caller on another thread returns only after the form's own
            // thread has disposed the components and then the form with its child controls.
            if (this.InvokeRequired)
                Invoke(lambdaRealDispose ?? (lambdaRealDispose = delegate() { RealDispose(); }));
            else
            {
                if (components != null)
                    components.Dispose();
                base.Dispose(true);
            }
        }

        /// <summary>
        /// The function names offered by each F-key combo box. Their order gives the constructor's
        /// default indexes their meaning.
        /// </summary>
        private List<String> _allFunctions = new List<String>();
        /// <summary>
        /// The working property list. An empty list means "not loaded": Cancel clears it and
        /// SetVisible refills it. updatePref keeps names unique by replacing in place.
        /// </summary>
        private List<SyteLio.Property> _prefs = new List<SyteLio.Property>();
        /// <summary>
        /// Set by LoadPrefs and reused by savePrefs. If LoadPrefs never got as far as the profile,
        /// savePrefs fails on the null and ends in its own catch with error 1001.
        /// </summary>
        private SyteLio.WSAuthorSetImplService _authorSet = null;
        private SyteLio.AuthorProfile _profile = null;
        /// <summary>
        /// Managed thread id of the constructing thread, compared against the current thread by
        /// isNotMainThread.
        /// </summary>
        private int _mainThread;

        public PreferencesView()
        {
            _mainThread = System.Threading.Thread.CurrentThread.ManagedThreadId;
            // Reading Handle creates the window handle on this thread now. This lets
            // InvokeRequired, Invoke and BeginInvoke work from other threads before the form is
            // ever shown.
            var i = this.Handle;
            InitializeComponent();

            // The indexes used below pick from this order: 0 is "Sign current dictation", 1 "Move
            // to next dictation", 7 "Toggle view (mini/editor)" and 9 "Toggle MDW visibility".
            _allFunctions.Add("Sign current dictation");
            _allFunctions.Add("Move to next dictation");
            _allFunctions.Add("Move to previous dictation");
            _allFunctions.Add("Increase FW/RW speed");
            _allFunctions.Add("Decrease FW/RW speed");
            _allFunctions.Add("Increase playback speed");
            _allFunctions.Add("Decrease playback speed");
            _allFunctions.Add("Toggle view (mini/editor)");
            _allFunctions.Add("Toggle voice editing");
            _allFunctions.Add("Toggle MDW visibility");
            _allFunctions.Add("Toggle between Live/Batch");
            _allFunctions.Add("Submit audio");
            _allFunctions.Add("Suspend dictation");
            _allFunctions.Add("Cancel dictation");
            _allFunctions.Add("Undo");
            _allFunctions.Add("Next Field");
            _allFunctions.Add("Previous Field");
            _allFunctions.Add("_Disable Button_");
            _allFunctions.Add("Bring current window to front");

            // All four combo boxes get the same 19 entries, so any function can be bound to any
            // button.
            foreach (String s in _allFunctions)
            {
                cmbF1.Items.Add(s);
                cmbF2.Items.Add(s);
                cmbF3.Items.Add(s);
                cmbF4.Items.Add(s);
            }

            // Each SelectedIndex assignment raises SelectedIndexChanged, which already calls
            // updatePref. For example, FW/RW index 4 stores "6", playback index 3 stores "1" and
            // beep index 3 stores "Bleep". No sound plays for the beep because the form is not
            // visible yet.
            cmbConfidence.SelectedIndex = 0;
            cmbF1.SelectedIndex = 0;
            cmbF2.SelectedIndex = 1;
            cmbF3.SelectedIndex = 7;
            cmbF4.SelectedIndex = 9;
            cmbFWRWspeed.SelectedIndex = 4;
            cmbPlayback.SelectedIndex = 3;
            cmbBeeps.SelectedIndex = 3;

            // This is needed for the check boxes: their Checked values are set in
            // InitializeComponent before their CheckedChanged handlers are attached, so no event
            // has recorded them.
            prePopulate();  /// This will write our defaults to the preferences
        }

        /// <summary>
        /// From another thread the call re-posts itself with BeginInvoke and returns at once, so
        /// the caller never waits for the modal dialog.
        /// </summary>
        public void SetVisible(bool show, System.Windows.Forms.Form owner)
        {
            if (isNotMainThread())
            {
                this.BeginInvoke(new MethodInvoker(() => { SetVisible(show, owner); }));
                return;
            }
            // Hiding passes null here, which clears the owner.
            Owner = owner;

            if (show)
            {
                TopMost = CentralController.AlwaysOnTop;
                // Cancel empties the list: the defaults and the server's profile are read again,
                // so the next OK/Apply saves the whole profile.
                if (_prefs.Count == 0)
                {
                    // prePopulate runs first so that every local setting has an entry LoadPrefs
                    // can overwrite by name. Remote names the client does not know are appended.
                    prePopulate();
                    LoadPrefs();
                }
                // Blocks this thread's caller until the dialog is closed by OK, Cancel or a
                // failure path that hides it.
                this.ShowDialog(owner);
            }
            else
            {
                // A result closes the modal dialog, which under Mono enables the windows it
                // disabled again; a bare Hide ends the loop but leaves them disabled.
                if (Modal)
                    DialogResult = DialogResult.Cancel;
                Hide();
            }
        }

        /// Load the preferences from remote server.
        public SyteLio.Property[] LoadPrefs()
        {
            /// Get the preferences from remote server.
            try
            {
                // A new client is built on each load, with the service URL, timeout and
                // credentials taken from the workflow's current endpoint.
                _authorSet = new SyteLio.WSAuthorSetImplService(EvnoRex.Cds.Workflow.Instance.CdsEndPoint.GetUrlStringForService("AuthorSet"));
                _authorSet.Timeout = EvnoRex.Cds.Workflow.Instance.CdsEndPoint.Timeout;
                _authorSet.Credentials = new System.Net.NetworkCredential(EvnoRex.Cds.Workflow.Instance.CdsEndPoint.UserName, EvnoRex.Cds.Workflow.Instance.CdsEndPoint.Password);
                // Sends the credentials with the first request instead of waiting for an
                // authentication challenge.
                _authorSet.PreAuthenticate = true;
                _profile = _authorSet.getAuthorProfile(SyteLio.ObjectIdTools.construct(EvnoRex.Cds.Workflow.Instance.CdsEndPoint.Author.AuthorProfileId));
                // With no remote content nothing is merged, but the local list is still pushed
                // into the controls below.
                if (_profile.content != null)
                {
                    foreach (SyteLio.Property pr in _profile.content)
                    {
                        // Merge trace: local "Live"="True" and remote "Live"="False" replaces the
                        // local entry with the remote object, and the box is then unchecked. A
                        // remote "X" unknown here is appended, ignored by loadSinglePref and saved
                        // back unchanged.
                        bool found = false;
                        /// Load remote preferences into local preferences (if they have one).
                        for (int k = 0; k < _prefs.Count; k++)
                        {
                            // A function button saved with the misspelled function text gets the
                            // current text, so its function still matches an entry of the list.
                            if ("Toggle voice editting".Equals(pr.value))
                            {
                                pr.value = "Toggle voice editing";
                            }
                            if (_prefs[k].name == pr.name)
                            {
                                // The remote object itself goes into the list, so later updatePref
                                // calls change the same object the profile content holds.
                                _prefs[k] = pr;
                                found = true;
                            }
                        }
                        /// Add remote preferences that the client doesn't have.
                        if (!found)
                            _prefs.Add(pr);
                    }
                }

                foreach (SyteLio.Property p in _prefs)
                {
                    // Each entry is applied to its control. Setting a control raises its change
                    // handler, which writes the same value back through updatePref.
                    loadSinglePref(p);
                }
            }
            catch (Exception e)
            {
                // On any failure it logs, shows error 1000 unless the user was already told of a
                // network problem, and hides the form. The list may be left partly merged.
                CentralController.LOG.Error("failed to retrieve prefs from server", e);
                if (!CentralController.NotifiedUserOfNetwork)
                    OnDisplayError("1000", EvnoRex.Cds.Localization.Dialogs_Errors.c1000Msg, EvnoRex.Cds.Localization.Dialogs_Errors.c1000Title, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                MethodInvoker lambdaHide = null;
                if (this.InvokeRequired)
                    Invoke(lambdaHide ?? (lambdaHide = delegate() { Hide(); }));
                else
                    Hide(); 
            }
            // The list is returned even after a failure, holding whatever it contained then.
            return _prefs.ToArray();
        }

        public DialogResult DisplayMessageBox(string messageCode, string message, string caption,
            MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            MethodInvoker lambdaDisplayMessageBox = null;
            DialogResult result = DialogResult.None;
            // Invoke blocks, so the dialog's answer is handed back to a caller on another thread.
            // The result starts as None.
            if (isNotMainThread())
            {
                this.Invoke(lambdaDisplayMessageBox ?? (lambdaDisplayMessageBox = delegate() { result = DisplayMessageBox(messageCode, message, caption, buttons, icon, defaultButton); }));
            }
            else
            {
                // The dialog's result is returned; this form's own DialogResult is left alone, so
                // the open Preferences dialog stays open.
                CustomDialog _customDialog = new CustomDialog(messageCode, message, caption, buttons, icon, defaultButton);
                _customDialog.ShowDialog(this);
                result = _customDialog.DialogResult;
                // The result is read before the dialog is disposed.
                _customDialog.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Copies the current control state into the list. EditorToFront is not written here; it
        /// enters the list only through its change handler or from the server.
        /// </summary>
        private void prePopulate()
        {
            updatePref("ReturnToWorklist", cbReturnToWorklist.Checked.ToString());
            updatePref("OneClickSignRelease", cbOneClick.Checked.ToString());
            updatePref("ShowTemplate", cbShowTemplate.Checked.ToString());
            updatePref("Relevance", cbRelevance.Checked.ToString());
            updatePref("AutoSpellCheck", cbSpell.Checked.ToString());
            updatePref("HoldToRecord", cbHoldToRecord.Checked.ToString());
            updatePref("Confidence", cmbConfidence.Text);
            updatePref("Live", cbLive.Checked.ToString());
            updatePref("F1", cmbF1.Text);
            updatePref("F2", cmbF2.Text);
            updatePref("F3", cmbF3.Text);
            updatePref("F4", cmbF4.Text);
            updatePref("FFRWspeed", cmbFWRWspeed.Text);
            updatePref("PlaybackSpeed", cmbPlayback.Text);
            updatePref("BeepSound", cmbBeeps.Text);
        }

        private bool isNotMainThread()
        {
            // Makes sure the handle exists before the check. The answer itself rests only on
            // comparing thread ids.
            if (!IsHandleCreated)
            {
                var i = Handle;
                i.ToString();
            }
            return (System.Threading.Thread.CurrentThread.ManagedThreadId != _mainThread);
        }

        /// save our preferences back to the server
        private void savePrefs()
        {
            try
            {
                // The whole list replaces the profile content and is saved under the author's
                // profile id.
                _profile.content = _prefs.ToArray();
                _authorSet.saveAuthorProfile(SyteLio.ObjectIdTools.construct(EvnoRex.Cds.Workflow.Instance.CdsEndPoint.Author.AuthorProfileId), _profile);
            }
            catch (Exception e)
            {
                // The exception is handled here, so OK and Apply still raise PreferencesUpdated
                // after a failed save. The failure also hides the dialog.
                CentralController.LOG.Error("Error saving preferences to server:", e);
                OnDisplayError("1001", EvnoRex.Cds.Localization.Dialogs_Errors.c1001Msg, EvnoRex.Cds.Localization.Dialogs_Errors.c1001Title, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                SetVisible(false, null);
            }
        }

        private void loadSinglePref(SyteLio.Property pref)
        {
            MethodInvoker lambdaLoadSinglePref = null;
            if (this.InvokeRequired)
            {
                // BeginInvoke does not wait, so an off-thread LoadPrefs returns before the
                // controls change.
                this.BeginInvoke(lambdaLoadSinglePref ?? (lambdaLoadSinglePref = delegate()
                {
                    loadSinglePref(pref);
                }));
                return;
            }

            // The cast runs outside the try, so a value that is not a string fails here and is not
            // reported as error 1002.
            String _value = (String)pref.value;
            try
            {
                // Unknown names fall to default and change nothing. bool.Parse accepts the
                // "True"/"False" text written by Checked.ToString().
                switch (pref.name)
                {
                    case "OneClickSignRelease":
                        cbOneClick.Checked = bool.Parse(_value);
                        break;
                    case "ShowTemplate":
                        cbShowTemplate.Checked = bool.Parse(_value);
                        break;
                    case "Live":
                        cbLive.Checked = bool.Parse(_value);
                        break;
                    case "Relevance":
                        cbRelevance.Checked = bool.Parse(_value);
                        break;
                    case "Confidence":
                        // The items run from 100 down to 0 in steps of 5, and the first one not
                        // above the value is chosen, so the value rounds down. For example, 87
                        // selects "85" at index 3. Values over 100 select "100"; a negative value
                        // matches nothing and keeps the current selection.
                        int confVal = int.Parse(_value);
                        for (int i = 0; i < cmbConfidence.Items.Count; ++i)
                        {
                            if (confVal >= int.Parse((String)cmbConfidence.Items[i]))
                            {
                                cmbConfidence.SelectedIndex = i;
                                break;
                            }
                        }
                        break;
                    case "AutoSpellCheck":
                        cbSpell.Checked = bool.Parse(_value);
                        break;
                    case "HoldToRecord":
                        cbHoldToRecord.Checked = bool.Parse(_value);
                        break;
                    case "EditorToFront":
                        cbEditorToFront.Checked = bool.Parse(_value);
                        break;
                    case "ReturnToWorklist":
                        cbReturnToWorklist.Checked = bool.Parse(_value);
                        break;
                    // F1 to F4 need an exact text match. Unknown text leaves the selection as it
                    // is, and a null value throws into the catch.
                    case "F1":
                        for (int i = 0; i < cmbF1.Items.Count; ++i)
                        {
                            if (pref.value.Equals((String)cmbF1.Items[i]))
                            {
                                cmbF1.SelectedIndex = i;
                                break;
                            }
                        }
                        break;
                    case "F2":
                        for (int i = 0; i < cmbF2.Items.Count; ++i)
                        {
                            if (pref.value.Equals((String)cmbF2.Items[i]))
                            {
                                cmbF2.SelectedIndex = i;
                                break;
                            }
                        }
                        break;
                    case "F3":
                        for (int i = 0; i < cmbF3.Items.Count; ++i)
                        {
                            if (pref.value.Equals((String)cmbF3.Items[i]))
                            {
                                cmbF3.SelectedIndex = i;
                                break;
                            }
                        }
                        break;
                    case "F4":
                        for (int i = 0; i < cmbF4.Items.Count; ++i)
                        {
                            if (pref.value.Equals((String)cmbF4.Items[i]))
                            {
                                cmbF4.SelectedIndex = i;
                                break;
                            }
                        }
                        break;
                    case "FFRWspeed":
                        // The items ascend, and the first one not below the value is chosen, so
                        // the value rounds up. For example, 7 selects "8" at index 5; anything
                        // over 30 keeps the current selection.
                        int v = int.Parse(_value);
                        for (int i = 0; i < cmbFWRWspeed.Items.Count; ++i)
                        {
                            if (v <= int.Parse((String)cmbFWRWspeed.Items[i]))
                            {
                                cmbFWRWspeed.SelectedIndex = i;
                                break;
                            }
                        }
                        break;
                    case "PlaybackSpeed":
                        // This uses the same round-up rule: 1.1 selects "1.25". Both the value and
                        // the items are parsed with the current culture.
                        float f = float.Parse(_value);
                        for (int i = 0; i < cmbPlayback.Items.Count; ++i)
                        {
                            if (f <= float.Parse((String)cmbPlayback.Items[i]))
                            {
                                cmbPlayback.SelectedIndex = i;
                                break;
                            }
                        }
                        break;
                    case "BeepSound":
                        // Exact text match, which includes "<None>".
                        for (int i = 0; i < cmbBeeps.Items.Count; ++i)
                        {
                            if (_value == (String)cmbBeeps.Items[i])
                            {
                                cmbBeeps.SelectedIndex = i;
                                break;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // Null name and value are replaced with "(null)" only so the log line can be
                // built. Note that the name is written back onto the property object itself.
                OnDisplayError("1002", EvnoRex.Cds.Localization.Dialogs_Errors.c1002Msg, EvnoRex.Cds.Localization.Dialogs_Errors.c1002Title, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                if (pref.name == null)
                    pref.name = "(null)";
                if (pref.value == null)
                    _value = "(null)";
                CentralController.LOG.Error("failed to load pref: name=" + pref.name + " value=" + _value, e);
            }
        }

        /// <summary>
        /// Linear search by name. An existing entry is changed in place and the method returns, so
        /// each name appears once; otherwise a new property is appended.
        /// </summary>
        private void updatePref(String name, String value)
        {
            foreach (SyteLio.Property p in _prefs)
            {
                if (p.name.Equals(name))
                {
                    p.value = value;
                    return;
                }
            }

            SyteLio.Property _pref = new SyteLio.Property();
            _pref.name = name;
            _pref.value = value;
            _prefs.Add(_pref);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The order is save, then notify, then hide. A failed save has already hidden the form
            // and shown error 1001.
            savePrefs();
            OnPreferencesUpdated(_prefs.ToArray());
            SetVisible(false, null);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            savePrefs();
            OnPreferencesUpdated(_prefs.ToArray());
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing drops this session's list. On the next show, prePopulate reads the
            // still-edited controls and LoadPrefs then resets every setting the server holds.
            _prefs.Clear();
            SetVisible(false, null);
        }

        /// <summary>
        /// Each change handler stores its control's state under the key that prePopulate and
        /// loadSinglePref use. The FW/RW combo's key is "FFRWspeed".
        /// </summary>
        private void cbShowTemplate_CheckedChanged(object o)
        {
            updatePref("ShowTemplate", cbShowTemplate.Checked.ToString());
        }

        private void cbRelevance_CheckedChanged(object o)
        {
            updatePref("Relevance", cbRelevance.Checked.ToString());
        }

        private void cbSpell_CheckedChanged(object o)
        {
            updatePref("AutoSpellCheck", cbSpell.Checked.ToString());
        }

        private void cmbConfidence_SelectedIndexChanged(object sender, EventArgs e)
        {
            updatePref("Confidence", cmbConfidence.Text);
        }

        private void cbLive_CheckedChanged(object o)
        {
            updatePref("Live", cbLive.Checked.ToString());
        }

        /// <summary>
        /// The function text is stored, not its index, and loadSinglePref matches it back by text.
        /// </summary>
        private void cmbF1_SelectedIndexChanged(object sender, EventArgs e)
        {
            updatePref("F1", cmbF1.Text);
        }

        private void cmbF2_SelectedIndexChanged(object sender, EventArgs e)
        {
            updatePref("F2", cmbF2.Text);
        }

        private void cmbF3_SelectedIndexChanged(object sender, EventArgs e)
        {
            updatePref("F3", cmbF3.Text);
        }

        private void cmbF4_SelectedIndexChanged(object sender, EventArgs e)
        {
            updatePref("F4", cmbF4.Text);
        }

        private void cmbFWRWspeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            updatePref("FFRWspeed", cmbFWRWspeed.Text);
        }

        private void cmbPlayback_SelectedIndexChanged(object sender, EventArgs e)
        {
            updatePref("PlaybackSpeed", cmbPlayback.Text);
        }

        private void cbOneClick_CheckedChanged(object o)
        {
            updatePref("OneClickSignRelease", cbOneClick.Checked.ToString());
        }

        private void cbHoldToRecord_CheckedChanged(object o)
        {
            updatePref("HoldToRecord", cbHoldToRecord.Checked.ToString());
        }

        private void cbReturnToWorklist_CheckedChanged(object o)
        {
            updatePref("ReturnToWorklist", cbReturnToWorklist.Checked.ToString());
        }

        private void cbEditorToFront_CheckedChanged(object o)
        {
            updatePref("EditorToFront", cbEditorToFront.Checked.ToString());
        }
        /// <summary>
        /// The text is stored first, then the matching sound is previewed. The eight names map to
        /// beep1 through beep8 in list order, and "&lt;None&gt;" leaves the stream null.
        /// </summary>
        private void cmbBeeps_SelectedIndexChanged(object sender, EventArgs e)
        {
            updatePref("BeepSound", cmbBeeps.Text);
            UnmanagedMemoryStream aStream = null;
            if (cmbBeeps.Text == "Beep")
                aStream = MDW.Properties.Resources.beep1;
            else if (cmbBeeps.Text == "Tique")
                aStream = MDW.Properties.Resources.beep2;
            else if (cmbBeeps.Text == "Bleep")
                aStream = MDW.Properties.Resources.beep3;
            else if (cmbBeeps.Text == "Blip")
                aStream = MDW.Properties.Resources.beep4;
            else if (cmbBeeps.Text == "Bloop")
                aStream = MDW.Properties.Resources.beep5;
            else if (cmbBeeps.Text == "Ting")
                aStream = MDW.Properties.Resources.beep6;
            else if (cmbBeeps.Text == "Donk")
                aStream = MDW.Properties.Resources.beep7;
            else if (cmbBeeps.Text == "Cardio")
                aStream = MDW.Properties.Resources.beep8;
            // The Visible check keeps the constructor's default selection and a LoadPrefs run on a
            // hidden form silent.
            if (aStream != null && this.Visible)
            {
                // Load reads the sound in, so the stream and the player are let go at once;
                // SoundPlayer.Play plays asynchronously and does not block the UI thread.
                using (aStream)
                using (System.Media.SoundPlayer player = new SoundPlayer(aStream))
                {
                    player.Load();
                    player.Play();
                }
            }
        }

        private void PreferencesView_Load(object sender, EventArgs e)
        {
            // Each time the form loads it returns to the normal window state, so it never opens
            // minimized or maximized.
            WindowState = FormWindowState.Normal;
        }
    }
}
