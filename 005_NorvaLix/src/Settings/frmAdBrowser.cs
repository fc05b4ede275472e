using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorvaLix.src.Settings
{
    /// <summary>
    /// Dialog form that displays a tree view of all Active Directory groups and their subgroups.
    /// The user can browse the AD structure and select a group for assignment.
    /// </summary>
    public class frmAdBrowser : Form
    {
        /// <summary>
        /// Container for managed resources. Required by the Visual Studio form designer.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Tree view that displays all Active Directory groups and their subgroups hierarchically.
        /// </summary>
        private TreeView treeView1;

        /// <summary>
        /// Confirms the selection of a group and closes the dialog with DialogResult.OK.
        /// </summary>
        private Button button1;

        /// <summary>
        /// Accumulates the fully qualified AD group string ("GroupName,ParentName") of the last selected node.
        /// </summary>
        public string ADGroupString = "";

        /// <summary>
        /// AD domain name used to query group information from Active Directory.
        /// </summary>
        private string domain = "";

        /// <summary>
        /// AD user account name for authenticating the group query.
        /// </summary>
        private string username = "";

        /// <summary>
        /// Password for authenticating the group query against Active Directory.
        /// </summary>
        private string password = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="frmAdBrowser"/> class.
        /// </summary>
        /// <param name="domain">AD domain name.</param>
        /// <param name="username">AD user account name.</param>
        /// <param name="password">AD user password.</param>
        public frmAdBrowser(string domain, string username, string password)
        {
            this.InitializeComponent();

            // These are stored for frmAdBrowser_Load, which runs only when the form is shown, so
            // they are set before use.
            this.domain = domain;
            this.username = username;
            this.password = password;
        }

        /// <summary>
        /// Loads all AD groups and their subgroups into the tree view upon form load.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event data.</param>
        private void frmAdBrowser_Load(object sender, EventArgs e)
        {
            var results = ActiveDirectoryWrapper.GetGroups(this.domain, this.username, this.password);

            // Removes the nodes InitializeComponent adds, so only the returned groups are listed.
            this.treeView1.Nodes.Clear();

            foreach (var group in results)
            {
                // Groups with a null or empty name are skipped together with their subgroups.
                if (!String.IsNullOrEmpty(group.groupName))
                {
                    var node = new TreeNode(group.groupName);

                    // The tree has two levels: groups, with their subgroups as children. A group
                    // with no subgroups is itself a leaf and can be picked.
                    foreach (var subGroup in group.subGroups)
                    {
                        var subNode = new TreeNode(subGroup);
                        node.Nodes.Add(subNode);
                    }

                    this.treeView1.Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// Confirms the double-clicked node if it is a leaf node, setting ADGroupString and closing with DialogResult.OK.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Mouse event data.</param>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (this.treeView1.SelectedNode == null)
            {
                return;
            }
            // Only leaf nodes are accepted. Double-clicking a group that has subgroups leaves the
            // dialog open.
            if (this.treeView1.SelectedNode.Nodes.Count == 0)
            {
                // The result is the leaf's text followed by its parent's, if any. For example,
                // subgroup "B" under group "A" gives "B,A", and a top-level leaf "A" gives "A".
                // The value starts empty and the dialog closes right after, so it holds one pick.
                this.ADGroupString += this.treeView1.SelectedNode.Text;
                if (this.treeView1.SelectedNode.Parent != null)
                {
                    this.ADGroupString = this.ADGroupString + "," + this.treeView1.SelectedNode.Parent.Text;
                }

                // Setting DialogResult lets a ShowDialog caller see OK and then read
                // ADGroupString.
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
        }

        /// <summary>
        /// Confirms the currently selected leaf node and closes the dialog with DialogResult.OK.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event data.</param>
        private void button1_Click(object sender, EventArgs e)
        {
            // With no nodes or no selection the button does nothing and the dialog stays open.
            if (this.treeView1.Nodes.Count == 0)
            {
                return;
            }
            if (this.treeView1.SelectedNode == null)
            {
                return;
            }
            // Same leaf-only rule and result format as the double-click handler.
            if (this.treeView1.SelectedNode.Nodes.Count == 0)
            {
                this.ADGroupString += this.treeView1.SelectedNode.Text;
                if (this.treeView1.SelectedNode.Parent != null)
                {
                    this.ADGroupString = this.ADGroupString + "," + this.treeView1.SelectedNode.Parent.Text;
                }

                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the form and optionally
        /// releases the managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            TreeNode treeNode1 = new TreeNode("Knoten0");
            TreeNode treeNode2 = new TreeNode("Knoten4");
            TreeNode treeNode3 = new TreeNode("Knoten5");
            TreeNode treeNode4 = new TreeNode("Knoten1", new TreeNode[] { treeNode2, treeNode3 });
            TreeNode treeNode5 = new TreeNode("Knoten2");
            TreeNode treeNode6 = new TreeNode("Knoten6");
            TreeNode treeNode7 = new TreeNode("Knoten7");
            TreeNode treeNode8 = new TreeNode("Knoten3", new TreeNode[] { treeNode6, treeNode7 });
            treeView1 = new TreeView();
            button1 = new Button();
            SuspendLayout();
            // 
            // treeView1
            // 
            treeView1.BorderStyle = BorderStyle.None;
            treeView1.Location = new System.Drawing.Point(12, 12);
            treeView1.Name = "treeView1";
            treeNode1.Name = "Knoten0";
            treeNode1.Text = "Knoten0";
            treeNode2.Name = "Knoten4";
            treeNode2.Text = "Knoten4";
            treeNode3.Name = "Knoten5";
            treeNode3.Text = "Knoten5";
            treeNode4.Name = "Knoten1";
            treeNode4.Text = "Knoten1";
            treeNode5.Name = "Knoten2";
            treeNode5.Text = "Knoten2";
            treeNode6.Name = "Knoten6";
            treeNode6.Text = "Knoten6";
            treeNode7.Name = "Knoten7";
            treeNode7.Text = "Knoten7";
            treeNode8.Name = "Knoten3";
            treeNode8.Text = "Knoten3";
            treeView1.Nodes.AddRange(new TreeNode[] { treeNode1, treeNode4, treeNode5, treeNode8 });
            treeView1.Size = new System.Drawing.Size(295, 325);
            treeView1.TabIndex = 0;
            treeView1.NodeMouseDoubleClick += treeView1_NodeMouseDoubleClick;
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(232, 343);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(75, 23);
            button1.TabIndex = 1;
            button1.Text = "OK";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // frmAdBrowser
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new System.Drawing.Size(319, 378);
            Controls.Add(button1);
            Controls.Add(treeView1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAdBrowser";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "AD Group Browser";
            Load += frmAdBrowser_Load;
            ResumeLayout(false);
        }
    }
}
