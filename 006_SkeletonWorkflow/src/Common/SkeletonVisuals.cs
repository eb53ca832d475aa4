/*
 * Supplies how the workflow's windows look: starting titles kept in static fields, a list of
 * disabled features, no splash image and no worklist ribbon panels. The title properties read and
 * write the static fields directly, so a title set through any instance is seen by every instance.
 * When TestRefreshingDictationWindow is "True", the editor gets a Tools panel with a refresh
 * button. Its click rewrites the current work item's patient and hands the item to the worklists
 * to announce the update.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using EvnoRex.Cds;

namespace SkeletonWorkflow.Common {
    class SkeletonVisuals : Visuals {
        /// <summary>
        /// Static fields are shared by all instances and last for the whole process; all four start
        /// with the same text.
        /// </summary>
        private static String editorWindowTitle = "Skeleton MDW";
        private static String miniWindowTitle = "Skeleton MDW";
        private static String worklistWindowTitle = "Skeleton MDW";
        private static String splashWindowTitle = "Skeleton MDW";

        public event EditorTitleUpdateEvent EditorTitleUpdateEvent;
        public string EditorWindowTitle {
            get {
                return editorWindowTitle;
            }
            set {
                // Storing a new title raises no event here.
                editorWindowTitle = value;
            }
        }

        public event MiniTitleUpdateEvent MiniTitleUpdateEvent;
        public string MiniWindowTitle {
            get {
                return miniWindowTitle;
            }
            set {
                miniWindowTitle = value;
            }
        }

        public event WorklistTitleUpdateEvent WorklistTitleUpdateEvent;
        public string WorklistWindowTitle {
            get {
                return worklistWindowTitle;
            }
            set {
                // The setter only stores the value; listeners learn of a new worklist title only
                // when RaiseWorklistTitleUpdateEvent is called.
                worklistWindowTitle = value;
            }
        }

        public void RaiseWorklistTitleUpdateEvent(String newTitle) {
            // An event with no subscribers is null, and invoking it would throw
            // NullReferenceException.
            if (WorklistTitleUpdateEvent != null) { WorklistTitleUpdateEvent(newTitle); }
        }


        public System.Collections.Generic.List<Features> DisabledFeatures {
            // A new list is built on every read, so a caller that changes it does not affect later
            // reads.
            get { return new List<Features>() { Features.FILE_UPLOAD }; }
        }
        public System.Drawing.Image SplashScreenImage {
            get { return null; }
        }
        public string SplashWindowTitle {
            get { return splashWindowTitle; }
        }
       

        public List<RibbonPanel> WorklistRibbonPanels {
            get {               
                // Returns null rather than an empty list.
                return null;
            }
        }
        public List<RibbonPanel> EditorRibbonPanels
        {
            get
            {
                // Built fresh on every read, so each read creates a new button with its own click
                // handler.
                List<RibbonPanel> list = new List<RibbonPanel>();
                if (ConfigurationManager.AppSettings["TestRefreshingDictationWindow"] == "True")
                {

                    RibbonButton refreshButton = new RibbonButton();
                    refreshButton.BackgroundImage = SkeletonWorkflow.Properties.Resources.Refresh32;
                    refreshButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                    refreshButton.TextLabel = "refresh";
                    refreshButton.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
                    refreshButton.Click += new EventHandler(refreshButton_Click);
                    RibbonPanel refreshPanel = new RibbonPanel();
                    refreshPanel.GroupTitle = "Tools";
                    refreshPanel.Controls.Add(refreshButton);
                    list.Add(refreshPanel);
                }

                // With the setting off, null is returned instead of the empty list.
                if (ConfigurationManager.AppSettings["TestRefreshingDictationWindow"] == "True")
                {
                    return list;
                }
                else
                {
                    return null;
                }
               
              
            }
        }

        void refreshButton_Click(object sender, EventArgs e)
        {
            // Both casts assume the Skeleton implementations. CurrentWorkItem is set only by
            // SkeletonReporting.OpenReport, so before any report is opened the item is null.
            WorkItem item = ((SkeletonWorkflow.Reporting.SkeletonReporting)Workflow.Instance.Reporting).CurrentWorkItem;
            // Replaces the whole patient object, so any last name or other data on the old patient
            // is dropped.
            item.Report.Patient = new Patient();
            item.Report.Patient.Name = new PersonName();
            item.Report.Patient.Name.FirstName= "Jordan";
            (((SkeletonWorkflow.Worklists.SkeletonWorklists)Workflow.Instance.Worklists)).RaiseWorkItemUpdateEventOnCurrentWorklist(item);
        }
    }
}
