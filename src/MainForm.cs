/*
 * Compares two BizTalk groups, each given as a SERVER=...;DATABASE=... text, and shows the result
 * as an icon-coded tree. The user picks each group through BizTalkGroupSelect. Picking group 1
 * reads its non-system application names with BtsCatalogExplorer into the application combo and
 * caches them in user settings, and a background worker restores that cache at startup. Compare
 * loads both groups into BizTalkGroup objects and calls group1.CompareGroups(group2).
 * DisplayMatching then walks group1 alone, turning each item into a node whose image marks it as
 * matched, unmatched (NOTFOUNDIMAGE) or differing (NOTEQUALIMAGE). The expand buttons read those
 * image indexes back, and the report writer receives group1 plus both connection texts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

using Microsoft.BizTalk.ExplorerOM;
using ZalsaVel.BizTalk.Report;

namespace ZalsaVel.BizTalk
{
    /// <summary>
    /// The form keeps its state in its controls, in user settings and in the two BizTalkGroup
    /// fields. Every handler runs on the UI thread except backgroundWorker1_DoWork.
    /// </summary>
    public class MainForm : Form
    { 
        #region Private Consts
        /// <summary>
        /// These are indexes into imgTreeView's images and are set as ImageIndex and
        /// SelectedImageIndex on each node. They must follow the order the images are keyed in
        /// InitializeComponent; for example index 21 is keyed BAD.ico and 25 is keyed NotEqual.ico.
        /// </summary>
        readonly int APPLICATIONIMAGE = 0;
        /// <summary>
        /// LOADINGIMAGE marks the temporary Loading... and Comparing... nodes that CompareGroups
        /// shows while it works.
        /// </summary>
        readonly int LOADINGIMAGE = 20;
        /// <summary>
        /// NOTFOUNDIMAGE marks an item whose Match flag is false. ExpandIfNoMatch looks for this
        /// index, so a node that should count as a mismatch must carry it.
        /// </summary>
        readonly int NOTFOUNDIMAGE = 21;
        readonly int ASSEMBLIESIMAGE = 1;
        readonly int ASSEMBLYIMAGE = 2;
        readonly int PROPERTYIMAGE = 3;
        readonly int SCHEMASIMAGE = 4;
        readonly int SCHEMAIMAGE = 5;
        readonly int MAPSIMAGE = 6;
        readonly int MAPIMAGE = 7;
        readonly int PIPELINESIMAGE = 8;
        readonly int PIPELINEIMAGE = 9;
        readonly int ORCHESTRATIONSIMAGE = 10;
        readonly int ORCHESTRATIONIMAGE = 11;
        readonly int PORTSIMAGE = 12;
        readonly int PORTIMAGE = 13;
        readonly int RECEIVEPORTSIMAGE = 14;
        readonly int RECEIVEPORTIMAGE = 15;
        readonly int RECEIVELOCATIONSIMAGE = 16;
        readonly int RECEIVELOCATIONIMAGE = 17;
        readonly int SENDPORTSIMAGE = 18;
        readonly int SENDPORTIMAGE = 19;
        readonly int REFERENCEAPPIMAGE = 23;
        readonly int TRANSPORTIMAGE = 24;
        /// <summary>
        /// NOTEQUALIMAGE marks a property row whose two values differ, and it is the second index
        /// ExpandIfNoMatch treats as a mismatch.
        /// </summary>
        readonly int NOTEQUALIMAGE = 25;
        #endregion

        #region Private vars
        System.ComponentModel.IContainer components;
        Label label1;
        TextBox txtBTSGroup1;
        Button cmdSelectBTS1;
        Button cmdSelectBTS2;
        TextBox txtBTSGroup2;
        Label label2;
        Button cmdCompare;
        Button cmdSwap;
      /// <summary>
      /// group1 is replaced on each compare, and after group1.CompareGroups(group2) it is the
      /// object that DisplayMatching and the report read. group2 serves only as the other side of
      /// that compare.
      /// </summary>
      BizTalk.Objects.BizTalkGroup group1 = new BizTalk.Objects.BizTalkGroup();
      BizTalk.Objects.BizTalkGroup group2 = new BizTalk.Objects.BizTalkGroup();
        TreeView tvwCompare;
        ImageList imgTreeView;
        StatusStrip statusStrip1;
        ToolStrip toolStrip1;
        ToolStripButton toolStripButtonCollapseAll;
        ToolStripButton toolStripButtonExpandAll;
        ToolStripButton toolStripButtonExpandNoMatch;
        Label label3;
        ComboBox cboApplication;
        ContextMenuStrip contextMenuStrip1;
        ToolStripMenuItem showReportToolStripMenuItem;
        ToolStripSeparator toolStripSeparator1;
        ToolStripButton toolStripButtonReport;
        /// <summary>
        /// DoWork is the only handler wired to this worker, so its whole effect is the two Invoke
        /// calls in backgroundWorker1_DoWork.
        /// </summary>
        System.ComponentModel.BackgroundWorker backgroundWorker1;
        Button cmdLoadList;
        ToolTip toolTip1;
        #endregion

        #region Constructor
        /// <summary>
        /// All controls, their handlers and the disabled starting state of the compare, list and
        /// report controls come from InitializeComponent.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Form events
        /// <summary>
        /// On load restore form size & location from previous run
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Copy settings from previous version of appliation
            if (Properties.Settings.Default.NewVersion)
            {
                Properties.Settings.Default.Upgrade();
                // NewVersion is cleared and saved at once, so the Upgrade step runs on a single
                // start rather than on every start.
                Properties.Settings.Default.NewVersion = false;
                Properties.Settings.Default.Save();
            }

            // Restore form size & location
            if (Properties.Settings.Default.MainWindowSize != new Size(0, 0))
            {
                // A stored size of 0 by 0 means nothing has been saved yet, so the designer size
                // and the CenterScreen position are kept. Otherwise size and location are restored
                // together.
                Size = Properties.Settings.Default.MainWindowSize;
                Location = Properties.Settings.Default.MainWindowLocation;
            }

            // Clear treeView
            tvwCompare.Nodes.Clear();
            
            // Restore BizTalk groups from previous run
            txtBTSGroup1.Text = Properties.Settings.Default.PreviousGroup1;
            txtBTSGroup2.Text = Properties.Settings.Default.PreviousGroup2;

            // If there was a previous group1 specified then load the Application list ...
            if (txtBTSGroup1.Text.Length > 0)
            {
                // The worker fills the combo from the cached PreviousAppList without connecting to
                // group 1, and cmdLoadList re-reads the names from the server. The three controls
                // start disabled and are enabled here because a group 1 connection text exists.
                backgroundWorker1.RunWorkerAsync();
                cboApplication.Enabled = true;
                cmdLoadList.Enabled = true;
                cmdCompare.Enabled = true;
            }
        }

        /// <summary>
        /// On close save settings for next run
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If not minimized then save location & size ...
            if (WindowState == FormWindowState.Normal)
            {
                // Only bounds taken in the Normal state are stored, so a maximized or minimized
                // window does not overwrite the last normal size and location.
                Properties.Settings.Default.MainWindowSize = Size;
                Properties.Settings.Default.MainWindowLocation = Location;
            }

            // Save runs in every window state, so it also persists any group or application values
            // set earlier in this run.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Runs on a worker thread, so every control access goes to the UI thread through Invoke.
        /// The 500 ms sleep happens on the worker, which keeps Loading... visible without blocking
        /// the form.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(delegate()
            {
                cboApplication.Text = "Loading...";
            }));
            System.Threading.Thread.Sleep(500);
            this.Invoke(new MethodInvoker(delegate()
            {
                // Cleared first, as a list loaded while this worker slept would otherwise be
                // followed by the cached names again.
                cboApplication.Items.Clear();
                // Clearing Text removes Loading...; with no cached list, the combo holds only
                // <All>.
                cboApplication.Text = "";
                // <All> was specifically added for compares
                cboApplication.Items.Add("<All>");

                // Load any applications from previous run (faster then load them from connection again)
                if (Properties.Settings.Default.PreviousAppList != null)
                {
                    foreach (string app in Properties.Settings.Default.PreviousAppList)
                    {
                        cboApplication.Items.Add(app);
                    }
                }

            }));
        }

        /// <summary>
        /// Pre-fills the dialog by parsing the current text, then rebuilds the text in the same
        /// SERVER=...;DATABASE=... form that LoadApplications and CompareGroups extend with
        /// ;Integrated Security=SSPI.
        /// </summary>
        private void cmdSelectBTS1_Click(object sender, EventArgs e)
        {
            BizTalkGroupSelect dlg = new BizTalkGroupSelect();

            if (txtBTSGroup1.Text.Contains("SERVER="))
            {
                // The offset of 7 is the length of SERVER=, and the second Substring keeps
                // everything up to the first semicolon. For SERVER=SQL01;DATABASE=MgmtDb the first
                // step gives SQL01;DATABASE=MgmtDb and the second gives SQL01.
                dlg.SqlServer = txtBTSGroup1.Text.Substring(txtBTSGroup1.Text.IndexOf("SERVER=") + 7);
                dlg.SqlServer = dlg.SqlServer.Substring(0, dlg.SqlServer.IndexOf(";"));
            }

            if (txtBTSGroup1.Text.Contains("DATABASE="))
            {
                // The offset of 9 is the length of DATABASE=, and the rest of the text is taken,
                // so the database must be the last key. For the text above this gives MgmtDb.
                dlg.MgmtDb = txtBTSGroup1.Text.Substring(txtBTSGroup1.Text.IndexOf("DATABASE=") + 9);
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtBTSGroup1.Text = "SERVER=" + dlg.SqlServer + ";DATABASE=" + dlg.MgmtDb;
                
                // Now retrieve the group1 applications and load them ...
                LoadApplications();
                // These controls are enabled only after the synchronous load has finished. Whether
                // group 2 is set is checked only when Compare is clicked.
                cboApplication.Enabled = true;
                cmdLoadList.Enabled = true;
                cmdCompare.Enabled = true;
            }
        }

        /// <summary>
        /// Reads the application names synchronously on the UI thread, so the form waits for the
        /// catalog before it responds again. Both cmdSelectBTS1_Click and cmdLoadList_Click call
        /// it.
        /// </summary>
        private void LoadApplications()
        {
            cboApplication.Items.Clear();
            // The cache is replaced only once the whole list has been read, so a failed
            // connection keeps the names from the last successful load.
            System.Collections.Specialized.StringCollection appList = new System.Collections.Specialized.StringCollection();
            // A failure is shown. The combo is then left with "<All>" alone, or with the names
            // added before the error.
            try
            {
                // <All> goes in first so it sits at the top of the list; cmdCompare_Click turns it
                // into an empty application filter.
                cboApplication.Items.Add("<All>");
                using (BtsCatalogExplorer catalog = new BtsCatalogExplorer())
                {
                    // The connection uses the current Windows account through SSPI. Only group 1
                    // is read, so the list always shows group 1's applications.
                    catalog.ConnectionString = txtBTSGroup1.Text + ";Integrated Security=SSPI";
                    
                    foreach (Microsoft.BizTalk.ExplorerOM.Application app in catalog.Applications)
                    {
                        // System applications are left out of both the combo and the cached list.
                        if (!app.IsSystem)
                        {
                            cboApplication.Items.Add(app.Name);
                            appList.Add(app.Name);
                        }
                    }
                    Properties.Settings.Default.PreviousAppList = appList;
                    // The list is saved at once, so the next start can fill the combo from it
                    // through backgroundWorker1.
                    Properties.Settings.Default.Save();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Uses the same parsing and rebuilding as cmdSelectBTS1_Click, but does not reload the
        /// application list, because that list comes from group 1.
        /// </summary>
        private void cmdSelectBTS2_Click(object sender, EventArgs e)
        {
            BizTalkGroupSelect dlg = new BizTalkGroupSelect();

            if (txtBTSGroup2.Text.Contains("SERVER="))
            {
                dlg.SqlServer = txtBTSGroup2.Text.Substring(txtBTSGroup2.Text.IndexOf("SERVER=") + 7);
                dlg.SqlServer = dlg.SqlServer.Substring(0, dlg.SqlServer.IndexOf(";"));
            }

            if (txtBTSGroup2.Text.Contains("DATABASE="))
            {
                dlg.MgmtDb = txtBTSGroup2.Text.Substring(txtBTSGroup2.Text.IndexOf("DATABASE=") + 9);
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtBTSGroup2.Text = "SERVER=" + dlg.SqlServer + ";DATABASE=" + dlg.MgmtDb;
            }
        }

        /// <summary>
        /// Only the two texts are exchanged. The combo still holds the names read from the former
        /// group 1 until cmdLoadList is used.
        /// </summary>
        private void cmdSwap_Click(object sender, EventArgs e)
        {
            string temp;
            temp = txtBTSGroup1.Text;
            txtBTSGroup1.Text = txtBTSGroup2.Text;
            txtBTSGroup2.Text = temp;
        }

        /// <summary>
        /// Checks the two connection texts, then runs CompareGroups. On success it redraws the tree
        /// from group1 and stores both texts as the defaults for the next run.
        /// </summary>
        private void cmdCompare_Click(object sender, EventArgs e)
        {
            if (txtBTSGroup1.Text.Length == 0 || txtBTSGroup2.Text.Length == 0)
            {
                // Both texts must be non-empty. The boxes are read-only, so they change only
                // through code: the settings restored on load, the select dialogs, or Swap.
                MessageBox.Show("You must specify both groups before comparing!", "Compare", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (txtBTSGroup1.Text == txtBTSGroup2.Text)
            {
                MessageBox.Show("You cannot compare a group with itself!", "Compare", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // The combo text is used rather than the selected item, so a typed name is passed
                // as the filter too. <All> becomes an empty filter, which is passed to
                // LoadGroupInfo for both groups.
                string app = cboApplication.Text;
                if (app == "<All>")
                {
                    app = "";
                }

                // CompareGroups returns false after an exception, or when the user declines to
                // continue after comparing errors. In that case the tree keeps its status node and
                // nothing is saved.
                if (CompareGroups(txtBTSGroup1.Text, txtBTSGroup2.Text, app))
                {
                    Thread.Sleep(500);

                    // Clearing removes the Comparing... node. DoEvents lets the empty tree paint
                    // before the wait cursor is shown for the rebuild.
                    tvwCompare.Nodes.Clear();
                    System.Windows.Forms.Application.DoEvents();
                    Cursor.Current = Cursors.WaitCursor;

                    // group1 now holds the matched results, so only it is drawn. The report items
                    // are enabled only once the tree has been built.
                    DisplayMatching(group1);
                    toolStripButtonReport.Enabled = true;
                    showReportToolStripMenuItem.Enabled = true;

                    // Save BizTalk group details for next run
                    Properties.Settings.Default.PreviousGroup1 = txtBTSGroup1.Text;
                    Properties.Settings.Default.PreviousGroup2 = txtBTSGroup2.Text;
                    // The texts are saved only after a successful compare, so a failed attempt
                    // does not replace the remembered groups.
                    Properties.Settings.Default.Save();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }


        }

        /// <summary>
        /// Re-reads the application list from group 1's server, replacing both the combo items and
        /// the cached list.
        /// </summary>
        private void cmdLoadList_Click(object sender, EventArgs e)
        {
            LoadApplications();
        }
        #endregion

        #region TreeView
        /// <summary>
        /// Builds one top-level node per application in group and descends into an item's children
        /// only when its Match flag is true. Unmatched applications, assemblies, orchestrations,
        /// ports and locations therefore appear as single NOTFOUNDIMAGE nodes. Folder nodes are
        /// expanded as they are built, and the tree is scrolled to its first node at the end.
        /// </summary>
        private void DisplayMatching(ZalsaVel.BizTalk.Objects.BizTalkGroup group)
        {
            TreeNode appNode;

            // Load the tvwCompare with the matching BizTalk group details
            foreach (ZalsaVel.BizTalk.Objects.Application app in group.Applications)
            {
                // Each node starts with its kind's image, which is replaced when the item did not
                // match.
                appNode = CreateNode(app.Name, APPLICATIONIMAGE);
                appNode.Tag = app;

                if (!app.Match)
                {
                    appNode.ImageIndex = NOTFOUNDIMAGE;
                    appNode.SelectedImageIndex = NOTFOUNDIMAGE;
                }
                else
                {
                    // Add the root nodes for the application

                    // References
                    TreeNode refAppNode = CreateNode("References", REFERENCEAPPIMAGE);
                    appNode.Nodes.Add(refAppNode);
                    // Referenced applications use the application image and show one name, or name
                    // - name2 when the two sides differ.
                    foreach (ZalsaVel.BizTalk.Objects.StringMatch item in app.References)
                    {
                        refAppNode.Nodes.Add(CreateNodeMatch(item, APPLICATIONIMAGE));
                    }
                    refAppNode.Expand();


                    // Assemblies
                    TreeNode assembliesNode = CreateNode("Assemblies", ASSEMBLIESIMAGE);
                    appNode.Nodes.Add(assembliesNode);
                    foreach (ZalsaVel.BizTalk.Objects.HitAssembly assembly in app.Assemblies)
                    {
                        TreeNode assemblyNode = CreateNode(assembly.DisplayName, ASSEMBLYIMAGE);
                        if (!assembly.Match)
                        {
                            assemblyNode.ImageIndex = NOTFOUNDIMAGE;
                            assemblyNode.SelectedImageIndex = NOTFOUNDIMAGE;
                        }
                        else
                        {
                            // A version or culture difference stops the comparison at the
                            // assembly. Only those two property rows are shown, and the assembly's
                            // schemas, maps, pipelines and orchestrations are not listed.
                            if (!assembly.Version.Match ||
                                !assembly.Culture.Match)
                            {
                                // Oops version or culture mismatch - special considerations needed.
                                assemblyNode.Nodes.Add(CreateNodeMatch("Version", assembly.Version, PROPERTYIMAGE));
                                assemblyNode.Nodes.Add(CreateNodeMatch("Culture", assembly.Culture, PROPERTYIMAGE));
                                assemblyNode.Expand();
                            }
                            else
                            {
                                // Assembly matched so ok to compare schemas ...


                                // Schemas                                
                                TreeNode schemasNode = CreateNode("Schemas", SCHEMASIMAGE);
                                assemblyNode.Nodes.Add(schemasNode);
                                foreach (ZalsaVel.BizTalk.Objects.Schema schema in assembly.Schemas)
                                {
                                    TreeNode schemaNode = CreateNodeMatch(schema.Name, schema.Match, SCHEMAIMAGE);
                                    schemasNode.Nodes.Add(schemaNode);
                                    // The schema's MessageType is added as a plain child node with
                                    // no match marking.
                                    schemaNode.Nodes.Add(CreateNode(schema.MessageType, PROPERTYIMAGE));
                                }
                                schemasNode.Expand();

                                // Maps
                                TreeNode mapsNode = CreateNode("Maps", MAPSIMAGE);
                                assemblyNode.Nodes.Add(mapsNode);
                                // Maps and pipelines are plain name matches, so a mismatch gets
                                // NOTFOUNDIMAGE rather than NOTEQUALIMAGE.
                                foreach (ZalsaVel.BizTalk.Objects.StringMatch map in assembly.Maps)
                                {
                                    TreeNode mapNode = CreateNodeMatch(map, MAPIMAGE);
                                    mapsNode.Nodes.Add(mapNode);
                                }
                                mapsNode.Expand();

                                // Pipelines
                                TreeNode pipelinesNode = CreateNode("Pipelines", PIPELINESIMAGE);
                                assemblyNode.Nodes.Add(pipelinesNode);
                                foreach (ZalsaVel.BizTalk.Objects.StringMatch pipeline in assembly.Pipelines)
                                {
                                    TreeNode pipelineNode = CreateNodeMatch(pipeline, PIPELINEIMAGE);
                                    pipelinesNode.Nodes.Add(pipelineNode);
                                }
                                pipelinesNode.Expand();

                                // Orchestrations
                                TreeNode orchestrationsNode = CreateNode("Orchestrations", ORCHESTRATIONSIMAGE);
                                assemblyNode.Nodes.Add(orchestrationsNode);
                                foreach (ZalsaVel.BizTalk.Objects.Orchestration orchestration in assembly.Orchestrations)
                                {
                                    TreeNode orchestrationNode = CreateNodeMatch(orchestration.Name, orchestration.Match, ORCHESTRATIONIMAGE);
                                    // Host and ports are shown only for an orchestration found in
                                    // both groups.
                                    if (orchestration.Match)
                                    {
                                        // Host
                                        TreeNode hostNode = CreateNodeMatch("Host", orchestration.Host, PROPERTYIMAGE);
                                        orchestrationNode.Nodes.Add(hostNode);

                                        // Ports
                                        TreeNode portsNode = CreateNode("Ports", PORTSIMAGE);
                                        orchestrationNode.Nodes.Add(portsNode);
                                        foreach (ZalsaVel.BizTalk.Objects.StringMatch port in orchestration.Ports)
                                        {
                                            portsNode.Nodes.Add(CreateNodeMatch(port, PORTIMAGE));
                                        }
                                        portsNode.Expand();
                                        orchestrationNode.Expand();
                                    }
                                    orchestrationsNode.Nodes.Add(orchestrationNode);
                                }
                                orchestrationsNode.Expand();

                                assemblyNode.Expand();
                            }

                        }
                        // The assembly node is attached after its children are built. Expand on
                        // assembliesNode is repeated for each assembly in the loop.
                        assembliesNode.Nodes.Add(assemblyNode);
                        assembliesNode.Expand();
                    }


                    // Ports
                    TreeNode portsAppNode = CreateNode("Ports", PORTSIMAGE);
                    appNode.Nodes.Add(portsAppNode);

                    // Receive ports
                    TreeNode receivePortsNode = CreateNode("Receive ports", RECEIVEPORTSIMAGE);
                    portsAppNode.Nodes.Add(receivePortsNode);
                    foreach (ZalsaVel.BizTalk.Objects.ReceivePort receivePort in app.ReceivePorts)
                    {
                        TreeNode receivePortNode = CreateNodeMatch(receivePort.Name,receivePort.Match, RECEIVEPORTIMAGE);
                        receivePortsNode.Nodes.Add(receivePortNode);
                        if (receivePort.Match)
                        {
                            // Port properties use the typed CreateNodeMatch overloads. Each row
                            // reads Label : value, or Label : value - value2 with NOTEQUALIMAGE
                            // when the values differ.
                            receivePortNode.Nodes.Add(CreateNodeMatch("Is two way", receivePort.IsTwoWay, PROPERTYIMAGE));
                            receivePortNode.Nodes.Add(CreateNodeMatch("Authentication type", receivePort.AuthenticationType, PROPERTYIMAGE));
                            receivePortNode.Nodes.Add(CreateNodeMatch("Route failed messages", receivePort.RouteFailedMessage, PROPERTYIMAGE));
                            TreeNode receiveLocationsNode = CreateNode("Receive locations", RECEIVELOCATIONSIMAGE);
                            receivePortNode.Nodes.Add(receiveLocationsNode);
                            foreach (ZalsaVel.BizTalk.Objects.ReceiveLocation receiveLocation in receivePort.ReceiveLocations)
                            {
                                // Location properties are listed only for locations found in both
                                // groups.
                                TreeNode receiveLocationNode = CreateNodeMatch(receiveLocation.Name, receiveLocation.Match, RECEIVELOCATIONIMAGE);
                                receiveLocationsNode.Nodes.Add(receiveLocationNode);
                                if (receiveLocation.Match)
                                {
                                    receiveLocationNode.Nodes.Add(CreateNodeMatch("Transport type", receiveLocation.TransportType, PROPERTYIMAGE));
                                    receiveLocationNode.Nodes.Add(CreateNodeMatch("Receive pipeline", receiveLocation.ReceivePipeline, PROPERTYIMAGE));
                                    receiveLocationNode.Nodes.Add(CreateNodeMatch("Receive pipeline data", receiveLocation.ReceivePipelineData, PROPERTYIMAGE));
                                    receiveLocationNode.Nodes.Add(CreateNodeMatch("Receive handler host", receiveLocation.ReceiveHandlerHost, PROPERTYIMAGE));
                                    // The send pipeline rows depend on IsTwoWay.Value alone, the
                                    // value shown first. The port's Is two way row above shows
                                    // whether the two sides differ.
                                    if (receivePort.IsTwoWay.Value)
                                    {
                                        receiveLocationNode.Nodes.Add(CreateNodeMatch("Send pipeline", receiveLocation.SendPipeline, PROPERTYIMAGE));
                                        receiveLocationNode.Nodes.Add(CreateNodeMatch("Send pipeline data", receiveLocation.SendPipelineData, PROPERTYIMAGE));
                                    }
                                    receiveLocationNode.Nodes.Add(CreateNodeMatch("Is Primary", receiveLocation.IsPrimary, PROPERTYIMAGE));
                                    receiveLocationNode.Nodes.Add(CreateNodeMatch("Start date enabled", receiveLocation.StartDateEnabled, PROPERTYIMAGE));
                                    // The start date row appears when either side has the start
                                    // date enabled, so the date is compared whenever at least one
                                    // group uses it. The end date and service window checks below
                                    // follow the same rule.
                                    if(receiveLocation.StartDateEnabled.Value || receiveLocation.StartDateEnabled.Value2)
                                    {
                                        receiveLocationNode.Nodes.Add(CreateNodeMatch("Start date", receiveLocation.StartDate, PROPERTYIMAGE));
                                    }
                                    receiveLocationNode.Nodes.Add(CreateNodeMatch("End date enabled", receiveLocation.EndDateEnabled, PROPERTYIMAGE));
                                    if(receiveLocation.EndDateEnabled.Value || receiveLocation.EndDateEnabled.Value2)
                                    {
                                        receiveLocationNode.Nodes.Add(CreateNodeMatch("End date", receiveLocation.EndDate, PROPERTYIMAGE));
                                    }
                                    receiveLocationNode.Nodes.Add(CreateNodeMatch("Service window enabled", receiveLocation.ServiceWindowEnabled, PROPERTYIMAGE));
                                    if(receiveLocation.ServiceWindowEnabled.Value || receiveLocation.ServiceWindowEnabled.Value2)
                                    {
                                        receiveLocationNode.Nodes.Add(CreateNodeMatch("From time", receiveLocation.FromTime, PROPERTYIMAGE));
                                        receiveLocationNode.Nodes.Add(CreateNodeMatch("To time", receiveLocation.ToTime, PROPERTYIMAGE));
                                    }
                                }
                                receiveLocationNode.Expand();
                            }
                            receiveLocationsNode.Expand();

                            // Map folders are added only when the port has at least one map.
                            if (receivePort.InboundMaps.Count > 0)
                            {
                                TreeNode receivePortInMapsNode = CreateNode("Inbound maps", MAPIMAGE);
                                receivePortNode.Nodes.Add(receivePortInMapsNode);
                                foreach (ZalsaVel.BizTalk.Objects.StringMatch receivePortInMap in receivePort.InboundMaps)
                                {
                                    receivePortInMapsNode.Nodes.Add(CreateNodeMatch(receivePortInMap, MAPIMAGE));
                                }
                                receivePortInMapsNode.Expand();
                            }
                            if (receivePort.OutboundMaps.Count > 0)
                            {
                                TreeNode receivePortOutMapsNode = CreateNode("Outbound maps", MAPIMAGE);
                                receivePortNode.Nodes.Add(receivePortOutMapsNode);
                                foreach (ZalsaVel.BizTalk.Objects.StringMatch receivePortOutMap in receivePort.OutboundMaps)
                                {
                                    receivePortOutMapsNode.Nodes.Add(CreateNodeMatch(receivePortOutMap, MAPIMAGE));
                                }
                                receivePortOutMapsNode.Expand();
                            }
                        }
                        receivePortNode.Expand();


                    }
                    receivePortsNode.Expand();

                    // Send ports
                    TreeNode sendPortsNode = CreateNode("Send ports", SENDPORTSIMAGE);
                    portsAppNode.Nodes.Add(sendPortsNode);
                    foreach (ZalsaVel.BizTalk.Objects.SendPort sendPort in app.SendPorts)
                    {
                        // Send port properties are listed only when the port exists in both
                        // groups.
                        TreeNode sendPortNode = CreateNodeMatch(sendPort.Name, sendPort.Match, SENDPORTIMAGE);
                        sendPortsNode.Nodes.Add(sendPortNode);
                        if (sendPort.Match)
                        {

                            sendPortNode.Nodes.Add(CreateNodeMatch("Is Dynamic", sendPort.IsDynamic, PROPERTYIMAGE));
                            sendPortNode.Nodes.Add(CreateNodeMatch("Is two way", sendPort.IsTwoWay, PROPERTYIMAGE));
                            // Transport nodes are shown unless both sides are dynamic; for
                            // example, Value false and Value2 true still lists them.
                            if (!sendPort.IsDynamic.Value || !sendPort.IsDynamic.Value2)
                            {
                                TreeNode primaryNode = CreateNode("Primary Transport", TRANSPORTIMAGE);
                                primaryNode.Nodes.Add(CreateNodeMatch("Transport type" ,sendPort.PrimaryTransport.TransportType, PROPERTYIMAGE));
                                primaryNode.Nodes.Add(CreateNodeMatch("Send handler host", sendPort.PrimaryTransport.SendHandlerHost, PROPERTYIMAGE));
                                sendPortNode.Nodes.Add(primaryNode);

                                // The secondary transport appears when IsUsed.Value is true, or
                                // when the two sides disagree about using it.
                                if (sendPort.SecondaryTransport.IsUsed.Value || !sendPort.SecondaryTransport.IsUsed.Match)
                                {
                                    TreeNode secondaryNode = CreateNode("Secondary Transport", TRANSPORTIMAGE);
                                    secondaryNode.Nodes.Add(CreateNodeMatch("Transport type", sendPort.SecondaryTransport.TransportType, PROPERTYIMAGE));
                                    secondaryNode.Nodes.Add(CreateNodeMatch("Send handler host", sendPort.SecondaryTransport.SendHandlerHost, PROPERTYIMAGE));
                                    sendPortNode.Nodes.Add(secondaryNode);
                                }

                                // Only the primary transport node is expanded; a secondary one is
                                // left collapsed.
                                primaryNode.Expand();
                            }

                            // Receive pipeline rows appear when either side is two way.
                            if (sendPort.IsTwoWay.Value || sendPort.IsTwoWay.Value2)
                            {
                                sendPortNode.Nodes.Add(CreateNodeMatch("Receive pipeline", sendPort.ReceivePipeline, PROPERTYIMAGE));
                                sendPortNode.Nodes.Add(CreateNodeMatch("Receive pipeline data", sendPort.ReceivePipelineData, PROPERTYIMAGE));
                            }
                            sendPortNode.Nodes.Add(CreateNodeMatch("Send pipeline", sendPort.SendPipeline, PROPERTYIMAGE));
                            sendPortNode.Nodes.Add(CreateNodeMatch("Send pipeline data", sendPort.SendPipelineData, PROPERTYIMAGE));
                            sendPortNode.Nodes.Add(CreateNodeMatch("Priority", sendPort.Priority, PROPERTYIMAGE));
                            sendPortNode.Nodes.Add(CreateNodeMatch("Ordered delivery", sendPort.OrderedDelivery, PROPERTYIMAGE));
                            sendPortNode.Nodes.Add(CreateNodeMatch("Stop sending on failure", sendPort.StopSendingOnFailure, PROPERTYIMAGE));
                            sendPortNode.Nodes.Add(CreateNodeMatch("Route failed messages", sendPort.RouteFailedMessage, PROPERTYIMAGE));

                            if (sendPort.InboundMaps.Count > 0)
                            {
                                TreeNode sendPortInMapsNode = CreateNode("Inbound maps", MAPIMAGE);
                                sendPortNode.Nodes.Add(sendPortInMapsNode);
                                foreach (ZalsaVel.BizTalk.Objects.StringMatch sendPortInMap in sendPort.InboundMaps)
                                {
                                    sendPortInMapsNode.Nodes.Add(CreateNodeMatch(sendPortInMap, MAPIMAGE));
                                }
                                sendPortInMapsNode.Expand();
                            }
                            if (sendPort.OutboundMaps.Count > 0)
                            {
                                TreeNode sendPortOutMapsNode = CreateNode("Outbound maps", MAPIMAGE);
                                sendPortNode.Nodes.Add(sendPortOutMapsNode);
                                foreach (ZalsaVel.BizTalk.Objects.StringMatch sendPortOutMap in sendPort.OutboundMaps)
                                {
                                    sendPortOutMapsNode.Nodes.Add(CreateNodeMatch(sendPortOutMap, MAPIMAGE));
                                }
                                sendPortOutMapsNode.Expand();
                            }

                            // The filter is shown as one string row and is cut to MaxDisplayLength
                            // like the other string values.
                            sendPortNode.Nodes.Add(CreateNodeMatch("Filter", sendPort.Filter, PROPERTYIMAGE));



                        }
                        sendPortNode.Expand();
                    }
                    sendPortsNode.Expand();
                    portsAppNode.Expand();
                    appNode.Expand();

                }
                // Every application is added at the top level, matched or not.
                tvwCompare.Nodes.Add(appNode);
            }

            // EnsureVisible on the first node scrolls the tree back to the top after the rebuild.
            // The count check avoids indexing an empty tree when group has no applications.
            if (tvwCompare.Nodes.Count > 0)
            {
                tvwCompare.Nodes[0].EnsureVisible();
            }

        }

        /// <summary>
        /// Truncates str to at most length characters. For example, "OrderSchema" with length 5
        /// gives "Order", and a string no longer than length comes back unchanged.
        /// </summary>
        private string LeftString(string str, int length)
        {
            if (str.Length > length)
            {
                return str.Substring(0, length);
            }
            else
            {
                return str;
            }
        }

        /// <summary>
        /// Builds a row for a list item that has no label. An empty Name or Name2 is shown as N/A,
        /// and a match shows the name alone. A mismatch shows name - name2 with NOTFOUNDIMAGE
        /// instead of imgIndex; for example, Name MapA, an empty Name2 and Match false give MapA -
        /// N/A.
        /// </summary>
        private TreeNode CreateNodeMatch(ZalsaVel.BizTalk.Objects.StringMatch stringMatch, int imgIndex)
        {

            string name = stringMatch.Name.Length == 0 ? "N/A" : stringMatch.Name;
            string name2 = stringMatch.Name2.Length == 0 ? "N/A" : stringMatch.Name2;

            if (stringMatch.Match)
            {
                return CreateNode(LeftString(name, Properties.Settings.Default.MaxDisplayLength), imgIndex);
            }
            else
            {
                return CreateNode(LeftString(name, Properties.Settings.Default.MaxDisplayLength) + " - " + LeftString(name2, Properties.Settings.Default.MaxDisplayLength), NOTFOUNDIMAGE);
            }

        }


        /// <summary>
        /// Builds a labelled integer row. Unlike the string overloads, the values are not
        /// truncated, and a difference reads, for example, Priority : 1 - 3 with NOTEQUALIMAGE.
        /// </summary>
        private TreeNode CreateNodeMatch(string name, ZalsaVel.BizTalk.Objects.IntMatch intMatch, int imgIndex)
        {

            if (intMatch.Match)
            {
                return CreateNode(name + " : " +intMatch.Value, imgIndex);
            }
            else
            {
                return CreateNode(name + " : " +intMatch.Value.ToString() + " - " + intMatch.Value2.ToString(), NOTEQUALIMAGE);
            }

        }
        /// <summary>
        /// Builds a labelled string row. Names are cut to MaxDisplayLength, but unlike the
        /// unlabelled overload, an empty name stays empty and is not replaced by N/A.
        /// </summary>
        private TreeNode CreateNodeMatch(string name, ZalsaVel.BizTalk.Objects.StringMatch stringMatch, int imgIndex)
        {

            if (stringMatch.Match)
            {
                return CreateNode(name + " : " + LeftString(stringMatch.Name, Properties.Settings.Default.MaxDisplayLength), imgIndex);
            }
            else
            {
                return CreateNode(name + " : " + LeftString(stringMatch.Name, Properties.Settings.Default.MaxDisplayLength) + " - " + LeftString(stringMatch.Name2, Properties.Settings.Default.MaxDisplayLength), NOTEQUALIMAGE);
            }

        }

        /// <summary>
        /// bool.ToString gives True or False, so a differing flag reads, for example, Is two way :
        /// True - False.
        /// </summary>
        private TreeNode CreateNodeMatch(string name, ZalsaVel.BizTalk.Objects.BoolMatch boolMatch, int imgIndex)
        {
            if (boolMatch.Match)
            {
                return CreateNode(name + " : " + boolMatch.Value.ToString(), imgIndex);
            }
            else
            {
                return CreateNode(name + " : " + boolMatch.Value.ToString() + " - " + boolMatch.Value2.ToString(), NOTEQUALIMAGE);
            }
        }

        /// <summary>
        /// DisplayMatching uses this overload for the start and end dates and for From time and To
        /// time. Each value is formatted through its own ToString.
        /// </summary>
        private TreeNode CreateNodeMatch(string name, ZalsaVel.BizTalk.Objects.DateTimeMatch datetimeMatch, int imgIndex)
        {
            if (datetimeMatch.Match)
            {
                return CreateNode(name + " : " + datetimeMatch.Value.ToString(), imgIndex);
            }
            else
            {
                return CreateNode(name + " : " + datetimeMatch.Value.ToString() + " - " + datetimeMatch.Value2.ToString(), NOTEQUALIMAGE);
            }
        }

        /// <summary>
        /// Used for named items whose properties are listed as their children. A false flag
        /// replaces imgIndex with NOTFOUNDIMAGE so that ExpandIfNoMatch finds the item.
        /// </summary>
        private TreeNode CreateNodeMatch(string name, bool match, int imgIndex)
        {
            if (match)
            {
                return CreateNode(name, imgIndex);
            }
            else
            {
                return CreateNode(name, NOTFOUNDIMAGE);
            }
        }

        /// <summary>
        /// Every node this form creates at run time is built here. The same index is used for the
        /// normal and selected image, so selecting a node does not change its icon.
        /// </summary>
        private TreeNode CreateNode(string name, int imgIndex)
        {
            return new TreeNode(name, imgIndex, imgIndex);
        }
        #endregion

        #region Compare groups

        /// <summary>
        /// Reads both groups through separate BtsCatalogExplorer instances, each using its
        /// connection text plus ;Integrated Security=SSPI and the same application filter, then
        /// compares them into group1. Loading errors are shown but do not stop the compare. Any
        /// exception is shown in full and leaves retVal false.
        /// </summary>
        private bool CompareGroups(string btsGroupConn1, string btsGroupConn2, string applicationFilter)
        {
            bool retVal = false;
            try
            {
                tvwCompare.Nodes.Clear();
                // The status node and DoEvents let the tree repaint before the blocking catalog
                // reads start, and the wait cursor is set for the duration of those reads.
                tvwCompare.Nodes.Add(CreateNode("Loading...", LOADINGIMAGE));
                System.Windows.Forms.Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;

                // group1 is replaced below, so the report stays disabled until this compare
                // succeeds.
                toolStripButtonReport.Enabled = false;
                showReportToolStripMenuItem.Enabled = false;
                // Fresh objects keep results from an earlier compare from mixing with this one.
                group1 = new ZalsaVel.BizTalk.Objects.BizTalkGroup();
                group2 = new ZalsaVel.BizTalk.Objects.BizTalkGroup();

                using (BtsCatalogExplorer catExplorer = new BtsCatalogExplorer())
                {
                    catExplorer.ConnectionString = btsGroupConn1 + ";Integrated Security=SSPI";
                    group1.LoadGroupInfo(catExplorer, applicationFilter);

                    // A non-empty LoadingErrors text is shown, and loading still goes on to group
                    // 2 and the compare.
                    if (group1.LoadingErrors.Length > 0)
                    {
                        MessageBox.Show("There were errors loading details for group 1\r\n" + group1.LoadingErrors,
                            "Loading errors", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }

                using (BtsCatalogExplorer catExplorer = new BtsCatalogExplorer())
                {
                    catExplorer.ConnectionString = btsGroupConn2 + ";Integrated Security=SSPI";
                    group2.LoadGroupInfo(catExplorer, applicationFilter);

                    if (group2.LoadingErrors.Length > 0)
                    {
                        MessageBox.Show("There were errors loading details for group 2\r\n" + group2.LoadingErrors,
                            "Loading errors", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    
                }

                tvwCompare.Nodes.Clear();
                // Replaces the loading node with Comparing... before the compare runs on the UI
                // thread.
                tvwCompare.Nodes.Add(CreateNode("Comparing...", LOADINGIMAGE));
                System.Windows.Forms.Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;


                // The results are stored in group1, which DisplayMatching and the report later
                // read. retVal is set before the error prompt, so only a No answer turns it back
                // to false.
                group1.CompareGroups(group2);
                retVal = true;
                if (group1.ComparingErrors.Length > 0)
                {
                    if (MessageBox.Show("There were errors comparing the 2 groups!\r\nContinue?\r\n" + group1.ComparingErrors,
                        "Comparing errors", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        // Declining leaves "Comparing..." in the tree and the report disabled.
                        retVal = false;
                    }
                }

            }
            catch (Exception ex)
            {
                // ex.ToString includes the exception type and stack trace, unlike the ex.Message
                // that cmdCompare_Click shows.
                MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reset cursor
            Cursor.Current = Cursors.Default;

            // The default cursor is restored before returning, also after a caught exception.
            return retVal;
        }
        #endregion

        #region Toolbar Events
        private void toolStripButtonCollapseAll_Click(object sender, EventArgs e)
        {
            tvwCompare.CollapseAll();
        }

        private void toolStripButtonExpandAll_Click(object sender, EventArgs e)
        {
            // After everything is expanded, the view is scrolled so the first node is visible.
            tvwCompare.ExpandAll();
            if (tvwCompare.Nodes.Count > 0)
            {
                tvwCompare.Nodes[0].EnsureVisible();
            }
        }

        private void toolStripButtonExpandNoMatch_Click(object sender, EventArgs e)
        {
            // Collapsing first means that only the branches leading to a mismatch end up open.
            tvwCompare.CollapseAll();

            foreach (TreeNode node in tvwCompare.Nodes)
            {
                // Only a node's children are checked, so an unmatched top-level application, which
                // has no children, stays collapsed.
                ExpandIfNoMatch(node);
            }
            if (tvwCompare.Nodes.Count > 0)
            {
                tvwCompare.Nodes[0].EnsureVisible();
            }
        }
        #endregion

        #region Expand if no mach derived property
        /// <summary>
        /// Expand any node that has a child node which didn't match
        /// </summary>
        bool ExpandIfNoMatch(TreeNode parentNode)
        {
            // Works depth first and returns true when any descendant carries NOTFOUNDIMAGE or
            // NOTEQUALIMAGE, so every ancestor on such a path expands. For example, a Version row
            // with NOTEQUALIMAGE under Application > Assemblies > Assembly opens Assembly,
            // Assemblies and Application.
            bool retVal = false;
            foreach (TreeNode node in parentNode.Nodes)
            {
                if (node.ImageIndex == NOTFOUNDIMAGE ||
                    node.ImageIndex == NOTEQUALIMAGE)
                {
                    retVal = true;
                }
                // The recursive call runs for every child even after a mismatch has been found, so
                // branches under later siblings are expanded too.
                if (ExpandIfNoMatch(node))
                {
                    retVal = true;
                }
            }

            // If a mismatch was found then expand this node
            if (retVal)
            {
                parentNode.Expand();
            }
            
            return retVal;
        }
        #endregion

        #region Show Report
        private void showReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both toolStripButtonReport and the context menu item call this handler. They are
            // enabled only after a successful compare, so group1 holds compared results when it
            // runs.
            ReportWriter writer = new ReportWriter();
            writer.CreateReport(group1, txtBTSGroup1.Text, txtBTSGroup2.Text);

        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Disposing components also disposes the context menu, image list and tooltip, because
        /// they were created with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the designer layout. The fixed tree added here is removed by
        /// tvwCompare.Nodes.Clear in MainForm_Load. cmdCompare, cboApplication, cmdLoadList and
        /// both report items start disabled and are enabled by code, and toolStripButtonReport and
        /// showReportToolStripMenuItem share one click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Property 1", 3, 3);
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Schema 1", 5, 5);
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Schemas", 4, 4, new System.Windows.Forms.TreeNode[] {
            treeNode21});
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Map 1", 7, 7);
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Maps", 6, 6, new System.Windows.Forms.TreeNode[] {
            treeNode22});
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Pipeline 1", 9, 9);
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Pipelines", 8, 8, new System.Windows.Forms.TreeNode[] {
            treeNode23});
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("Port 1", 13, 13);
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("Ports", 12, 12, new System.Windows.Forms.TreeNode[] {
            treeNode26});
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("Orchestration 1", 11, 11, new System.Windows.Forms.TreeNode[] {
            treeNode25});
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Orchestrations", 10, 10, new System.Windows.Forms.TreeNode[] {
            treeNode24});
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("Assembly 1", 2, 2, new System.Windows.Forms.TreeNode[] {
            treeNode20,
            treeNode6,
            treeNode8,
            treeNode9,
            treeNode10});
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Assemblies", 1, 1, new System.Windows.Forms.TreeNode[] {
            treeNode28});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Receive locations", 17, 17);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Receive port 1", 15, 15, new System.Windows.Forms.TreeNode[] {
            treeNode7});
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Receive ports", 14, 14, new System.Windows.Forms.TreeNode[] {
            treeNode5});
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("Send port 1", 19, 19);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Send ports", 18, 18, new System.Windows.Forms.TreeNode[] {
            treeNode27});
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Ports", 12, 12, new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode4});
            System.Windows.Forms.TreeNode treeNode0 = new System.Windows.Forms.TreeNode("Application", 0, 0, new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.label1 = new System.Windows.Forms.Label();
            this.txtBTSGroup1 = new System.Windows.Forms.TextBox();
            this.cmdSelectBTS1 = new System.Windows.Forms.Button();
            this.cmdSelectBTS2 = new System.Windows.Forms.Button();
            this.txtBTSGroup2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdCompare = new System.Windows.Forms.Button();
            this.cmdSwap = new System.Windows.Forms.Button();
            this.tvwCompare = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imgTreeView = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCollapseAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExpandAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExpandNoMatch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonReport = new System.Windows.Forms.ToolStripButton();
            this.label3 = new System.Windows.Forms.Label();
            this.cboApplication = new System.Windows.Forms.ComboBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.cmdLoadList = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "BizTalk group 1";
            // 
            // txtBTSGroup1
            // 
            this.txtBTSGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBTSGroup1.Location = new System.Drawing.Point(100, 12);
            this.txtBTSGroup1.Name = "txtBTSGroup1";
            this.txtBTSGroup1.ReadOnly = true;
            this.txtBTSGroup1.Size = new System.Drawing.Size(365, 20);
            this.txtBTSGroup1.TabIndex = 1;
            // 
            // cmdSelectBTS1
            // 
            this.cmdSelectBTS1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSelectBTS1.Location = new System.Drawing.Point(471, 10);
            this.cmdSelectBTS1.Name = "cmdSelectBTS1";
            this.cmdSelectBTS1.Size = new System.Drawing.Size(34, 23);
            this.cmdSelectBTS1.TabIndex = 2;
            this.cmdSelectBTS1.Text = "- - -";
            this.cmdSelectBTS1.UseVisualStyleBackColor = true;
            this.cmdSelectBTS1.Click += new System.EventHandler(this.cmdSelectBTS1_Click);
            // 
            // cmdSelectBTS2
            // 
            this.cmdSelectBTS2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSelectBTS2.Location = new System.Drawing.Point(471, 37);
            this.cmdSelectBTS2.Name = "cmdSelectBTS2";
            this.cmdSelectBTS2.Size = new System.Drawing.Size(34, 23);
            this.cmdSelectBTS2.TabIndex = 5;
            this.cmdSelectBTS2.Text = "- - -";
            this.cmdSelectBTS2.UseVisualStyleBackColor = true;
            this.cmdSelectBTS2.Click += new System.EventHandler(this.cmdSelectBTS2_Click);
            // 
            // txtBTSGroup2
            // 
            this.txtBTSGroup2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBTSGroup2.Location = new System.Drawing.Point(100, 39);
            this.txtBTSGroup2.Name = "txtBTSGroup2";
            this.txtBTSGroup2.ReadOnly = true;
            this.txtBTSGroup2.Size = new System.Drawing.Size(365, 20);
            this.txtBTSGroup2.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "BizTalk group 2";
            // 
            // cmdCompare
            // 
            this.cmdCompare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCompare.Enabled = false;
            this.cmdCompare.Location = new System.Drawing.Point(430, 91);
            this.cmdCompare.Name = "cmdCompare";
            this.cmdCompare.Size = new System.Drawing.Size(75, 23);
            this.cmdCompare.TabIndex = 10;
            this.cmdCompare.Text = "Compare";
            this.cmdCompare.UseVisualStyleBackColor = true;
            this.cmdCompare.Click += new System.EventHandler(this.cmdCompare_Click);
            // 
            // cmdSwap
            // 
            this.cmdSwap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSwap.Location = new System.Drawing.Point(349, 91);
            this.cmdSwap.Name = "cmdSwap";
            this.cmdSwap.Size = new System.Drawing.Size(75, 23);
            this.cmdSwap.TabIndex = 9;
            this.cmdSwap.Text = "Swap";
            this.cmdSwap.UseVisualStyleBackColor = true;
            this.cmdSwap.Click += new System.EventHandler(this.cmdSwap_Click);
            // 
            // tvwCompare
            // 
            this.tvwCompare.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvwCompare.ContextMenuStrip = this.contextMenuStrip1;
            this.tvwCompare.ImageIndex = 0;
            this.tvwCompare.ImageList = this.imgTreeView;
            this.tvwCompare.Location = new System.Drawing.Point(12, 120);
            this.tvwCompare.Name = "tvwCompare";
            treeNode20.ImageIndex = 3;
            treeNode20.Name = "Node20";
            treeNode20.SelectedImageIndex = 3;
            treeNode20.Text = "Property 1";
            treeNode21.ImageIndex = 5;
            treeNode21.Name = "Node21";
            treeNode21.SelectedImageIndex = 5;
            treeNode21.Text = "Schema 1";
            treeNode6.ImageIndex = 4;
            treeNode6.Name = "Node6";
            treeNode6.SelectedImageIndex = 4;
            treeNode6.Text = "Schemas";
            treeNode22.ImageIndex = 7;
            treeNode22.Name = "Node22";
            treeNode22.SelectedImageIndex = 7;
            treeNode22.Text = "Map 1";
            treeNode8.ImageIndex = 6;
            treeNode8.Name = "Node8";
            treeNode8.SelectedImageIndex = 6;
            treeNode8.Text = "Maps";
            treeNode23.ImageIndex = 9;
            treeNode23.Name = "Node23";
            treeNode23.SelectedImageIndex = 9;
            treeNode23.Text = "Pipeline 1";
            treeNode9.ImageIndex = 8;
            treeNode9.Name = "Node9";
            treeNode9.SelectedImageIndex = 8;
            treeNode9.Text = "Pipelines";
            treeNode26.ImageIndex = 13;
            treeNode26.Name = "Node26";
            treeNode26.SelectedImageIndex = 13;
            treeNode26.Text = "Port 1";
            treeNode25.ImageIndex = 12;
            treeNode25.Name = "Node25";
            treeNode25.SelectedImageIndex = 12;
            treeNode25.Text = "Ports";
            treeNode24.ImageIndex = 11;
            treeNode24.Name = "Node24";
            treeNode24.SelectedImageIndex = 11;
            treeNode24.Text = "Orchestration 1";
            treeNode10.ImageIndex = 10;
            treeNode10.Name = "Node10";
            treeNode10.SelectedImageIndex = 10;
            treeNode10.Text = "Orchestrations";
            treeNode28.ImageIndex = 2;
            treeNode28.Name = "Node28";
            treeNode28.SelectedImageIndex = 2;
            treeNode28.Text = "Assembly 1";
            treeNode1.ImageIndex = 1;
            treeNode1.Name = "Assemblies";
            treeNode1.SelectedImageIndex = 1;
            treeNode1.Text = "Assemblies";
            treeNode7.ImageIndex = 17;
            treeNode7.Name = "Node7";
            treeNode7.SelectedImageIndex = 17;
            treeNode7.Text = "Receive locations";
            treeNode5.ImageIndex = 15;
            treeNode5.Name = "Node5";
            treeNode5.SelectedImageIndex = 15;
            treeNode5.Text = "Receive port 1";
            treeNode3.ImageIndex = 14;
            treeNode3.Name = "Node3";
            treeNode3.SelectedImageIndex = 14;
            treeNode3.Text = "Receive ports";
            treeNode27.ImageIndex = 19;
            treeNode27.Name = "Node27";
            treeNode27.SelectedImageIndex = 19;
            treeNode27.Text = "Send port 1";
            treeNode4.ImageIndex = 18;
            treeNode4.Name = "Node4";
            treeNode4.SelectedImageIndex = 18;
            treeNode4.Text = "Send ports";
            treeNode2.ImageIndex = 12;
            treeNode2.Name = "Node2";
            treeNode2.SelectedImageIndex = 12;
            treeNode2.Text = "Ports";
            treeNode0.ImageIndex = 0;
            treeNode0.Name = "Node0";
            treeNode0.SelectedImageIndex = 0;
            treeNode0.Text = "Application";
            this.tvwCompare.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode0});
            this.tvwCompare.SelectedImageIndex = 0;
            this.tvwCompare.Size = new System.Drawing.Size(493, 331);
            this.tvwCompare.TabIndex = 12;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showReportToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(148, 26);
            // 
            // showReportToolStripMenuItem
            // 
            this.showReportToolStripMenuItem.Enabled = false;
            this.showReportToolStripMenuItem.Name = "showReportToolStripMenuItem";
            this.showReportToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.showReportToolStripMenuItem.Text = "Show Report";
            this.showReportToolStripMenuItem.Click += new System.EventHandler(this.showReportToolStripMenuItem_Click);
            // 
            // imgTreeView
            // 
            this.imgTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTreeView.ImageStream")));
            this.imgTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.imgTreeView.Images.SetKeyName(0, "Application.ico");
            this.imgTreeView.Images.SetKeyName(1, "Resources.ico");
            this.imgTreeView.Images.SetKeyName(2, "Assembly.ico");
            this.imgTreeView.Images.SetKeyName(3, "Property.ico");
            this.imgTreeView.Images.SetKeyName(4, "Schemas.ico");
            this.imgTreeView.Images.SetKeyName(5, "Schema.ico");
            this.imgTreeView.Images.SetKeyName(6, "Maps.ico");
            this.imgTreeView.Images.SetKeyName(7, "Map.ico");
            this.imgTreeView.Images.SetKeyName(8, "Pipelines.ico");
            this.imgTreeView.Images.SetKeyName(9, "Pipeline.ico");
            this.imgTreeView.Images.SetKeyName(10, "Orchestrations.ico");
            this.imgTreeView.Images.SetKeyName(11, "Orchestration.ico");
            this.imgTreeView.Images.SetKeyName(12, "Ports.ico");
            this.imgTreeView.Images.SetKeyName(13, "Port.ico");
            this.imgTreeView.Images.SetKeyName(14, "ReceivePorts.ico");
            this.imgTreeView.Images.SetKeyName(15, "ReceivePort.ico");
            this.imgTreeView.Images.SetKeyName(16, "ReceiveLocations.ico");
            this.imgTreeView.Images.SetKeyName(17, "ReceiveLocation.ico");
            this.imgTreeView.Images.SetKeyName(18, "SendPorts.ico");
            this.imgTreeView.Images.SetKeyName(19, "SendPort.ico");
            this.imgTreeView.Images.SetKeyName(20, "Busy.ico");
            this.imgTreeView.Images.SetKeyName(21, "BAD.ico");
            this.imgTreeView.Images.SetKeyName(22, "OK.ico");
            this.imgTreeView.Images.SetKeyName(23, "Sys7 03.ico");
            this.imgTreeView.Images.SetKeyName(24, "network disk.ico");
            this.imgTreeView.Images.SetKeyName(25, "NotEqual.ico");
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 454);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(517, 22);
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCollapseAll,
            this.toolStripButtonExpandAll,
            this.toolStripButtonExpandNoMatch,
            this.toolStripSeparator1,
            this.toolStripButtonReport});
            this.toolStrip1.Location = new System.Drawing.Point(12, 92);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(110, 25);
            this.toolStrip1.TabIndex = 11;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonCollapseAll
            // 
            this.toolStripButtonCollapseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCollapseAll.Image = global::ZalsaVel.BizTalk.Properties.Resources.uncheckall;
            this.toolStripButtonCollapseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCollapseAll.Name = "toolStripButtonCollapseAll";
            this.toolStripButtonCollapseAll.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCollapseAll.Text = "Collapse all";
            this.toolStripButtonCollapseAll.Click += new System.EventHandler(this.toolStripButtonCollapseAll_Click);
            // 
            // toolStripButtonExpandAll
            // 
            this.toolStripButtonExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExpandAll.Image = global::ZalsaVel.BizTalk.Properties.Resources.checkall;
            this.toolStripButtonExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExpandAll.Name = "toolStripButtonExpandAll";
            this.toolStripButtonExpandAll.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonExpandAll.Text = "Expand all";
            this.toolStripButtonExpandAll.Click += new System.EventHandler(this.toolStripButtonExpandAll_Click);
            // 
            // toolStripButtonExpandNoMatch
            // 
            this.toolStripButtonExpandNoMatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExpandNoMatch.Image = global::ZalsaVel.BizTalk.Properties.Resources.ExpandNoMatch;
            this.toolStripButtonExpandNoMatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExpandNoMatch.Name = "toolStripButtonExpandNoMatch";
            this.toolStripButtonExpandNoMatch.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonExpandNoMatch.Text = "Expand no matches";
            this.toolStripButtonExpandNoMatch.Click += new System.EventHandler(this.toolStripButtonExpandNoMatch_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonReport
            // 
            this.toolStripButtonReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonReport.Enabled = false;
            this.toolStripButtonReport.Image = global::ZalsaVel.BizTalk.Properties.Resources._131_14;
            this.toolStripButtonReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonReport.Name = "toolStripButtonReport";
            this.toolStripButtonReport.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonReport.Text = "Show Report";
            this.toolStripButtonReport.Click += new System.EventHandler(this.showReportToolStripMenuItem_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Application";
            // 
            // cboApplication
            // 
            this.cboApplication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboApplication.Enabled = false;
            this.cboApplication.FormattingEnabled = true;
            this.cboApplication.Location = new System.Drawing.Point(100, 65);
            this.cboApplication.Name = "cboApplication";
            this.cboApplication.Size = new System.Drawing.Size(365, 21);
            this.cboApplication.TabIndex = 7;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // cmdLoadList
            // 
            this.cmdLoadList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLoadList.Enabled = false;
            this.cmdLoadList.Location = new System.Drawing.Point(471, 63);
            this.cmdLoadList.Name = "cmdLoadList";
            this.cmdLoadList.Size = new System.Drawing.Size(34, 23);
            this.cmdLoadList.TabIndex = 8;
            this.cmdLoadList.Text = "- - -";
            this.toolTip1.SetToolTip(this.cmdLoadList, "Refresh Application list");
            this.cmdLoadList.UseVisualStyleBackColor = true;
            this.cmdLoadList.Click += new System.EventHandler(this.cmdLoadList_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 476);
            this.Controls.Add(this.cmdLoadList);
            this.Controls.Add(this.cboApplication);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tvwCompare);
            this.Controls.Add(this.cmdSwap);
            this.Controls.Add(this.cmdCompare);
            this.Controls.Add(this.cmdSelectBTS2);
            this.Controls.Add(this.txtBTSGroup2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmdSelectBTS1);
            this.Controls.Add(this.txtBTSGroup1);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BizTalk application compare";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
