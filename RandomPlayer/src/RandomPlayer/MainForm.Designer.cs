using RandomPlayer;
namespace RandomPlayer
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    StopAll();
                }
                finally
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                    base.Dispose(disposing);
                }
            }
            else base.Dispose(false);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uip_Left = new System.Windows.Forms.TableLayoutPanel();
            this.ui_StartScreen = new System.Windows.Forms.Button();
            this.ui_FilterConfig = new System.Windows.Forms.Button();
            this.ui_MenuButton = new System.Windows.Forms.Button();
            this.ui_Configuration = new System.Windows.Forms.Button();
            this.ui_HotKey = new System.Windows.Forms.Button();
            this.uip_MenuScroll = new System.Windows.Forms.Panel();
            this.uip_MenuPlaylist = new System.Windows.Forms.TableLayoutPanel();
            this.uip_Tab1_Config = new System.Windows.Forms.TableLayoutPanel();
            this.uip_PlayStyle = new System.Windows.Forms.TableLayoutPanel();
            this.ui_StyleNomal = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.ui_StyleChromaKey = new System.Windows.Forms.RadioButton();
            this.ui_StyleSplit = new System.Windows.Forms.RadioButton();
            this.uip_TAB1_SplitLength = new System.Windows.Forms.FlowLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.ui_VideoLength = new System.Windows.Forms.ComboBox();
            this.uip_PlayTerget = new System.Windows.Forms.TableLayoutPanel();
            this.ui_Randam = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ui_SelectFile = new System.Windows.Forms.RadioButton();
            this.ui_Folders = new System.Windows.Forms.DataGridView();
            this.Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Folder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Edit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.sub = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Delete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ui_SelectFolder = new System.Windows.Forms.RadioButton();
            this.ui_Files = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.order = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.uip_Tab1_Buttons = new System.Windows.Forms.TableLayoutPanel();
            this.ui_Start = new System.Windows.Forms.Button();
            this.ui_PlaylistDelete = new System.Windows.Forms.Button();
            this.ui_EditMode = new System.Windows.Forms.CheckBox();
            this.ui_Commands = new System.Windows.Forms.DataGridView();
            this.Command = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Individual = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Key1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Clear1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Key2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Clear2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Default = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ui_FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.uip_Right = new System.Windows.Forms.TableLayoutPanel();
            this.uip_Tab4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.ui_Startup = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.button3 = new System.Windows.Forms.Button();
            this.ui_Tab4_Close = new System.Windows.Forms.Button();
            this.ui_Tab4_Minimize = new System.Windows.Forms.Button();
            this.ui_Tab4_Normal = new System.Windows.Forms.Button();
            this.ui_Tab4_Info = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.ui_Tab4_Message = new System.Windows.Forms.Label();
            this.uip_Tab3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.ui_InitializeAll = new System.Windows.Forms.Button();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.button2 = new System.Windows.Forms.Button();
            this.ui_Tab3_Minimize = new System.Windows.Forms.Button();
            this.ui_Tab3_Normal = new System.Windows.Forms.Button();
            this.ui_Tab3_Close = new System.Windows.Forms.Button();
            this.ui_Tab3_Info = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.ui_Tab3_Adapt = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.ui_Language = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ui_JumpForward1 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.ui_JumpForward2 = new System.Windows.Forms.TextBox();
            this.ui_JumpForward3 = new System.Windows.Forms.TextBox();
            this.ui_JumpForward4 = new System.Windows.Forms.TextBox();
            this.ui_JumpForward5 = new System.Windows.Forms.TextBox();
            this.ui_JumpBackward5 = new System.Windows.Forms.TextBox();
            this.ui_JumpBackward4 = new System.Windows.Forms.TextBox();
            this.ui_JumpBackward3 = new System.Windows.Forms.TextBox();
            this.ui_JumpBackward2 = new System.Windows.Forms.TextBox();
            this.ui_JumpBackward1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label18 = new System.Windows.Forms.Label();
            this.ui_ThumbnailWidth = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.ui_ThumbnailHeight = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.ui_ThumbnailInterval = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.ui_Autohide = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label14 = new System.Windows.Forms.Label();
            this.ui_AutohideS = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.ui_AllShow = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.ui_OpenProgram = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.ui_RemoveProgram = new System.Windows.Forms.Button();
            this.ui_RegisterProgram = new System.Windows.Forms.Button();
            this.uip_Tab2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.ui_Tab2_Cancel = new System.Windows.Forms.Button();
            this.ui_Tab2_Ok = new System.Windows.Forms.Button();
            this.ui_Tab2_EnterHotKey = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.button1 = new System.Windows.Forms.Button();
            this.ui_Tab2_Close = new System.Windows.Forms.Button();
            this.ui_Tab2_Minimize = new System.Windows.Forms.Button();
            this.ui_Tab2_Normal = new System.Windows.Forms.Button();
            this.ui_Tab2_Info = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.uip_Tab1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.ui_Tab1_Close = new System.Windows.Forms.Button();
            this.ui_Tab1_Minimize = new System.Windows.Forms.Button();
            this.ui_Tab1_Normal = new System.Windows.Forms.Button();
            this.ui_PlaylistImage = new System.Windows.Forms.Button();
            this.ui_Tab1_Info = new System.Windows.Forms.TextBox();
            this.ui_Tab1_Title = new System.Windows.Forms.TextBox();
            this.ui_OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.imageListAdd1 = new System.Windows.Forms.ImageList(this.components);
            this.ui_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.imageListAdd3 = new System.Windows.Forms.ImageList(this.components);
            this.uip_Left.SuspendLayout();
            this.uip_MenuScroll.SuspendLayout();
            this.uip_Tab1_Config.SuspendLayout();
            this.uip_PlayStyle.SuspendLayout();
            this.uip_TAB1_SplitLength.SuspendLayout();
            this.uip_PlayTerget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ui_Folders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ui_Files)).BeginInit();
            this.uip_Tab1_Buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ui_Commands)).BeginInit();
            this.uip_Right.SuspendLayout();
            this.uip_Tab4.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.uip_Tab3.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.uip_Tab2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.uip_Tab1.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // uip_Left
            // 
            this.uip_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(21)))), ((int)(((byte)(21)))));
            resources.ApplyResources(this.uip_Left, "uip_Left");
            this.uip_Left.Controls.Add(this.ui_StartScreen, 0, 1);
            this.uip_Left.Controls.Add(this.ui_FilterConfig, 0, 3);
            this.uip_Left.Controls.Add(this.ui_MenuButton, 0, 0);
            this.uip_Left.Controls.Add(this.ui_Configuration, 0, 5);
            this.uip_Left.Controls.Add(this.ui_HotKey, 0, 4);
            this.uip_Left.Controls.Add(this.uip_MenuScroll, 0, 2);
            this.uip_Left.Name = "uip_Left";
            // 
            // ui_StartScreen
            // 
            this.ui_StartScreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(21)))), ((int)(((byte)(21)))));
            resources.ApplyResources(this.ui_StartScreen, "ui_StartScreen");
            this.ui_StartScreen.FlatAppearance.BorderSize = 0;
            this.ui_StartScreen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_StartScreen.ForeColor = System.Drawing.Color.White;
            this.ui_StartScreen.Name = "ui_StartScreen";
            this.ui_ToolTip.SetToolTip(this.ui_StartScreen, resources.GetString("ui_StartScreen.ToolTip"));
            this.ui_StartScreen.UseVisualStyleBackColor = false;
            this.ui_StartScreen.Click += new System.EventHandler(this.ui_StartScreen_Click);
            // 
            // ui_FilterConfig
            // 
            this.ui_FilterConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(21)))), ((int)(((byte)(21)))));
            resources.ApplyResources(this.ui_FilterConfig, "ui_FilterConfig");
            this.ui_FilterConfig.FlatAppearance.BorderSize = 0;
            this.ui_FilterConfig.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_FilterConfig.ForeColor = System.Drawing.Color.White;
            this.ui_FilterConfig.Name = "ui_FilterConfig";
            this.ui_FilterConfig.UseVisualStyleBackColor = false;
            this.ui_FilterConfig.Click += new System.EventHandler(this.ui_FilterConfig_Click);
            // 
            // ui_MenuButton
            // 
            this.ui_MenuButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(21)))), ((int)(((byte)(21)))));
            resources.ApplyResources(this.ui_MenuButton, "ui_MenuButton");
            this.ui_MenuButton.FlatAppearance.BorderSize = 0;
            this.ui_MenuButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_MenuButton.ForeColor = System.Drawing.Color.White;
            this.ui_MenuButton.Name = "ui_MenuButton";
            this.ui_MenuButton.UseVisualStyleBackColor = false;
            this.ui_MenuButton.Click += new System.EventHandler(this.ui_MenuButton_Click);
            // 
            // ui_Configuration
            // 
            this.ui_Configuration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(21)))), ((int)(((byte)(21)))));
            resources.ApplyResources(this.ui_Configuration, "ui_Configuration");
            this.ui_Configuration.FlatAppearance.BorderSize = 0;
            this.ui_Configuration.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_Configuration.ForeColor = System.Drawing.Color.White;
            this.ui_Configuration.Name = "ui_Configuration";
            this.ui_ToolTip.SetToolTip(this.ui_Configuration, resources.GetString("ui_Configuration.ToolTip"));
            this.ui_Configuration.UseVisualStyleBackColor = false;
            this.ui_Configuration.Click += new System.EventHandler(this.ui_Configuration_Click);
            // 
            // ui_HotKey
            // 
            this.ui_HotKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(21)))), ((int)(((byte)(21)))));
            resources.ApplyResources(this.ui_HotKey, "ui_HotKey");
            this.ui_HotKey.FlatAppearance.BorderSize = 0;
            this.ui_HotKey.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_HotKey.ForeColor = System.Drawing.Color.White;
            this.ui_HotKey.Name = "ui_HotKey";
            this.ui_ToolTip.SetToolTip(this.ui_HotKey, resources.GetString("ui_HotKey.ToolTip"));
            this.ui_HotKey.UseVisualStyleBackColor = false;
            this.ui_HotKey.Click += new System.EventHandler(this.ui_HotKey_Click);
            // 
            // uip_MenuScroll
            // 
            resources.ApplyResources(this.uip_MenuScroll, "uip_MenuScroll");
            this.uip_MenuScroll.Controls.Add(this.uip_MenuPlaylist);
            this.uip_MenuScroll.Name = "uip_MenuScroll";
            // 
            // uip_MenuPlaylist
            // 
            resources.ApplyResources(this.uip_MenuPlaylist, "uip_MenuPlaylist");
            this.uip_MenuPlaylist.Name = "uip_MenuPlaylist";
            // 
            // uip_Tab1_Config
            // 
            resources.ApplyResources(this.uip_Tab1_Config, "uip_Tab1_Config");
            this.uip_Tab1_Config.BackColor = System.Drawing.Color.Transparent;
            this.uip_Tab1_Config.Controls.Add(this.uip_PlayStyle, 0, 0);
            this.uip_Tab1_Config.Controls.Add(this.uip_PlayTerget, 0, 2);
            this.uip_Tab1_Config.Name = "uip_Tab1_Config";
            this.uip_Tab1_Config.Paint += new System.Windows.Forms.PaintEventHandler(this.uip_Tab1_Config_Paint);
            // 
            // uip_PlayStyle
            // 
            resources.ApplyResources(this.uip_PlayStyle, "uip_PlayStyle");
            this.uip_PlayStyle.Controls.Add(this.ui_StyleNomal, 1, 1);
            this.uip_PlayStyle.Controls.Add(this.label3, 0, 0);
            this.uip_PlayStyle.Controls.Add(this.ui_StyleChromaKey, 1, 3);
            this.uip_PlayStyle.Controls.Add(this.ui_StyleSplit, 1, 2);
            this.uip_PlayStyle.Controls.Add(this.uip_TAB1_SplitLength, 4, 2);
            this.uip_PlayStyle.Name = "uip_PlayStyle";
            // 
            // ui_StyleNomal
            // 
            resources.ApplyResources(this.ui_StyleNomal, "ui_StyleNomal");
            this.ui_StyleNomal.BackColor = System.Drawing.Color.Transparent;
            this.uip_PlayStyle.SetColumnSpan(this.ui_StyleNomal, 3);
            this.ui_StyleNomal.ForeColor = System.Drawing.Color.White;
            this.ui_StyleNomal.Name = "ui_StyleNomal";
            this.ui_StyleNomal.TabStop = true;
            this.ui_StyleNomal.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.uip_PlayStyle.SetColumnSpan(this.label3, 5);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // ui_StyleChromaKey
            // 
            resources.ApplyResources(this.ui_StyleChromaKey, "ui_StyleChromaKey");
            this.ui_StyleChromaKey.BackColor = System.Drawing.Color.Transparent;
            this.uip_PlayStyle.SetColumnSpan(this.ui_StyleChromaKey, 3);
            this.ui_StyleChromaKey.ForeColor = System.Drawing.Color.White;
            this.ui_StyleChromaKey.Name = "ui_StyleChromaKey";
            this.ui_StyleChromaKey.TabStop = true;
            this.ui_StyleChromaKey.UseVisualStyleBackColor = false;
            // 
            // ui_StyleSplit
            // 
            resources.ApplyResources(this.ui_StyleSplit, "ui_StyleSplit");
            this.ui_StyleSplit.BackColor = System.Drawing.Color.Transparent;
            this.uip_PlayStyle.SetColumnSpan(this.ui_StyleSplit, 3);
            this.ui_StyleSplit.ForeColor = System.Drawing.Color.White;
            this.ui_StyleSplit.Name = "ui_StyleSplit";
            this.ui_StyleSplit.TabStop = true;
            this.ui_StyleSplit.UseVisualStyleBackColor = false;
            // 
            // uip_TAB1_SplitLength
            // 
            this.uip_TAB1_SplitLength.Controls.Add(this.label10);
            this.uip_TAB1_SplitLength.Controls.Add(this.ui_VideoLength);
            resources.ApplyResources(this.uip_TAB1_SplitLength, "uip_TAB1_SplitLength");
            this.uip_TAB1_SplitLength.Name = "uip_TAB1_SplitLength";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Name = "label10";
            // 
            // ui_VideoLength
            // 
            this.ui_VideoLength.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_VideoLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ui_VideoLength, "ui_VideoLength");
            this.ui_VideoLength.ForeColor = System.Drawing.Color.White;
            this.ui_VideoLength.FormatString = "N0";
            this.ui_VideoLength.FormattingEnabled = true;
            this.ui_VideoLength.Items.AddRange(new object[] {
            resources.GetString("ui_VideoLength.Items"),
            resources.GetString("ui_VideoLength.Items1"),
            resources.GetString("ui_VideoLength.Items2"),
            resources.GetString("ui_VideoLength.Items3"),
            resources.GetString("ui_VideoLength.Items4"),
            resources.GetString("ui_VideoLength.Items5"),
            resources.GetString("ui_VideoLength.Items6"),
            resources.GetString("ui_VideoLength.Items7"),
            resources.GetString("ui_VideoLength.Items8"),
            resources.GetString("ui_VideoLength.Items9"),
            resources.GetString("ui_VideoLength.Items10"),
            resources.GetString("ui_VideoLength.Items11"),
            resources.GetString("ui_VideoLength.Items12"),
            resources.GetString("ui_VideoLength.Items13"),
            resources.GetString("ui_VideoLength.Items14")});
            this.ui_VideoLength.Name = "ui_VideoLength";
            // 
            // uip_PlayTerget
            // 
            resources.ApplyResources(this.uip_PlayTerget, "uip_PlayTerget");
            this.uip_PlayTerget.Controls.Add(this.ui_Randam, 1, 1);
            this.uip_PlayTerget.Controls.Add(this.label1, 0, 0);
            this.uip_PlayTerget.Controls.Add(this.ui_SelectFile, 1, 3);
            this.uip_PlayTerget.Controls.Add(this.ui_Folders, 2, 4);
            this.uip_PlayTerget.Controls.Add(this.ui_SelectFolder, 1, 2);
            this.uip_PlayTerget.Controls.Add(this.ui_Files, 2, 5);
            this.uip_PlayTerget.Name = "uip_PlayTerget";
            // 
            // ui_Randam
            // 
            resources.ApplyResources(this.ui_Randam, "ui_Randam");
            this.ui_Randam.BackColor = System.Drawing.Color.Transparent;
            this.uip_PlayTerget.SetColumnSpan(this.ui_Randam, 3);
            this.ui_Randam.ForeColor = System.Drawing.Color.White;
            this.ui_Randam.Name = "ui_Randam";
            this.ui_Randam.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.uip_PlayTerget.SetColumnSpan(this.label1, 4);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // ui_SelectFile
            // 
            resources.ApplyResources(this.ui_SelectFile, "ui_SelectFile");
            this.ui_SelectFile.BackColor = System.Drawing.Color.Transparent;
            this.uip_PlayTerget.SetColumnSpan(this.ui_SelectFile, 3);
            this.ui_SelectFile.ForeColor = System.Drawing.Color.White;
            this.ui_SelectFile.Name = "ui_SelectFile";
            this.ui_SelectFile.TabStop = true;
            this.ui_SelectFile.UseVisualStyleBackColor = false;
            this.ui_SelectFile.CheckedChanged += new System.EventHandler(this.PlayTerget_CheckedChanged);
            // 
            // ui_Folders
            // 
            this.ui_Folders.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ui_Folders.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.ui_Folders.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(21)))), ((int)(((byte)(21)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ui_Folders.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ui_Folders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ui_Folders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select,
            this.Folder,
            this.Edit,
            this.sub,
            this.Delete});
            this.uip_PlayTerget.SetColumnSpan(this.ui_Folders, 2);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ui_Folders.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.ui_Folders, "ui_Folders");
            this.ui_Folders.EnableHeadersVisualStyles = false;
            this.ui_Folders.GridColor = System.Drawing.Color.White;
            this.ui_Folders.MultiSelect = false;
            this.ui_Folders.Name = "ui_Folders";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ui_Folders.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.ui_Folders.RowTemplate.Height = 30;
            this.ui_Folders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.ui_Folders.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ui_Folders_CellContentClick);
            this.ui_Folders.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ui_Folders.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // Select
            // 
            this.Select.FalseValue = "false";
            this.Select.FillWeight = 20F;
            resources.ApplyResources(this.Select, "Select");
            this.Select.IndeterminateValue = "false";
            this.Select.Name = "Select";
            this.Select.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Select.TrueValue = "true";
            // 
            // Folder
            // 
            resources.ApplyResources(this.Folder, "Folder");
            this.Folder.Name = "Folder";
            // 
            // Edit
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.NullValue = "Add";
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Edit.DefaultCellStyle = dataGridViewCellStyle4;
            this.Edit.FillWeight = 20F;
            this.Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Edit, "Edit");
            this.Edit.Name = "Edit";
            this.Edit.Text = "Open";
            this.Edit.UseColumnTextForButtonValue = true;
            // 
            // sub
            // 
            this.sub.FalseValue = "false";
            this.sub.FillWeight = 20F;
            resources.ApplyResources(this.sub, "sub");
            this.sub.IndeterminateValue = "false";
            this.sub.Name = "sub";
            this.sub.TrueValue = "true";
            // 
            // Delete
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Delete.DefaultCellStyle = dataGridViewCellStyle5;
            this.Delete.FillWeight = 20F;
            this.Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Delete, "Delete");
            this.Delete.Name = "Delete";
            this.Delete.Text = "Delete";
            this.Delete.UseColumnTextForButtonValue = true;
            // 
            // ui_SelectFolder
            // 
            resources.ApplyResources(this.ui_SelectFolder, "ui_SelectFolder");
            this.ui_SelectFolder.BackColor = System.Drawing.Color.Transparent;
            this.uip_PlayTerget.SetColumnSpan(this.ui_SelectFolder, 3);
            this.ui_SelectFolder.ForeColor = System.Drawing.Color.White;
            this.ui_SelectFolder.Name = "ui_SelectFolder";
            this.ui_SelectFolder.TabStop = true;
            this.ui_SelectFolder.UseVisualStyleBackColor = false;
            this.ui_SelectFolder.CheckedChanged += new System.EventHandler(this.PlayTerget_CheckedChanged);
            // 
            // ui_Files
            // 
            this.ui_Files.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ui_Files.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.ui_Files.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(21)))), ((int)(((byte)(21)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ui_Files.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.ui_Files.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ui_Files.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewButtonColumn1,
            this.order,
            this.dataGridViewButtonColumn2});
            this.uip_PlayTerget.SetColumnSpan(this.ui_Files, 2);
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ui_Files.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.ui_Files, "ui_Files");
            this.ui_Files.EnableHeadersVisualStyles = false;
            this.ui_Files.GridColor = System.Drawing.Color.White;
            this.ui_Files.MultiSelect = false;
            this.ui_Files.Name = "ui_Files";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ui_Files.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.ui_Files.RowTemplate.Height = 30;
            this.ui_Files.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.ui_Files.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ui_Files_CellContentClick);
            this.ui_Files.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.ui_Files_CellEnter);
            this.ui_Files.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.ui_Files_DefaultValuesNeeded);
            this.ui_Files.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ui_Files.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.FalseValue = "false";
            this.dataGridViewCheckBoxColumn1.FillWeight = 20F;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn1, "dataGridViewCheckBoxColumn1");
            this.dataGridViewCheckBoxColumn1.IndeterminateValue = "false";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCheckBoxColumn1.TrueValue = "true";
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewButtonColumn1
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.NullValue = "Add";
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dataGridViewButtonColumn1.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewButtonColumn1.FillWeight = 20F;
            this.dataGridViewButtonColumn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.dataGridViewButtonColumn1, "dataGridViewButtonColumn1");
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Text = "Open";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            // 
            // order
            // 
            this.order.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.order.FillWeight = 20F;
            resources.ApplyResources(this.order, "order");
            this.order.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
            this.order.Name = "order";
            // 
            // dataGridViewButtonColumn2
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dataGridViewButtonColumn2.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewButtonColumn2.FillWeight = 20F;
            this.dataGridViewButtonColumn2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.dataGridViewButtonColumn2, "dataGridViewButtonColumn2");
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Text = "Delete";
            this.dataGridViewButtonColumn2.UseColumnTextForButtonValue = true;
            // 
            // uip_Tab1_Buttons
            // 
            resources.ApplyResources(this.uip_Tab1_Buttons, "uip_Tab1_Buttons");
            this.uip_Tab1_Buttons.Controls.Add(this.ui_Start, 0, 0);
            this.uip_Tab1_Buttons.Controls.Add(this.ui_PlaylistDelete, 1, 0);
            this.uip_Tab1_Buttons.Name = "uip_Tab1_Buttons";
            // 
            // ui_Start
            // 
            this.ui_Start.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this.ui_Start, "ui_Start");
            this.ui_Start.ForeColor = System.Drawing.Color.White;
            this.ui_Start.Name = "ui_Start";
            this.ui_Start.UseVisualStyleBackColor = false;
            this.ui_Start.Click += new System.EventHandler(this.ui_Start_Click);
            // 
            // ui_PlaylistDelete
            // 
            this.ui_PlaylistDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this.ui_PlaylistDelete, "ui_PlaylistDelete");
            this.ui_PlaylistDelete.ForeColor = System.Drawing.Color.White;
            this.ui_PlaylistDelete.Name = "ui_PlaylistDelete";
            this.ui_PlaylistDelete.UseVisualStyleBackColor = false;
            this.ui_PlaylistDelete.Click += new System.EventHandler(this.ui_PlaylistDelete_Click);
            // 
            // ui_EditMode
            // 
            resources.ApplyResources(this.ui_EditMode, "ui_EditMode");
            this.ui_EditMode.BackColor = System.Drawing.Color.Transparent;
            this.ui_EditMode.ForeColor = System.Drawing.Color.White;
            this.ui_EditMode.Name = "ui_EditMode";
            this.ui_EditMode.UseVisualStyleBackColor = false;
            this.ui_EditMode.CheckedChanged += new System.EventHandler(this.ui_EditMode_CheckedChanged);
            // 
            // ui_Commands
            // 
            this.ui_Commands.AllowUserToAddRows = false;
            this.ui_Commands.AllowUserToDeleteRows = false;
            this.ui_Commands.AllowUserToResizeRows = false;
            this.ui_Commands.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ui_Commands.BackgroundColor = System.Drawing.Color.Black;
            this.ui_Commands.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(21)))), ((int)(((byte)(21)))));
            dataGridViewCellStyle11.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ui_Commands.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.ui_Commands.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ui_Commands.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Command,
            this.Individual,
            this.Key1,
            this.Clear1,
            this.Key2,
            this.Clear2,
            this.Default});
            this.tableLayoutPanel4.SetColumnSpan(this.ui_Commands, 4);
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle12.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ui_Commands.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.ui_Commands, "ui_Commands");
            this.ui_Commands.EnableHeadersVisualStyles = false;
            this.ui_Commands.GridColor = System.Drawing.Color.White;
            this.ui_Commands.MultiSelect = false;
            this.ui_Commands.Name = "ui_Commands";
            this.ui_Commands.RowHeadersVisible = false;
            this.ui_Commands.RowTemplate.Height = 30;
            this.ui_Commands.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.ui_Commands.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ui_Commands_CellClick);
            // 
            // Command
            // 
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(21)))), ((int)(((byte)(21)))));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(21)))), ((int)(((byte)(21)))));
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.White;
            this.Command.DefaultCellStyle = dataGridViewCellStyle13;
            this.Command.FillWeight = 150F;
            resources.ApplyResources(this.Command, "Command");
            this.Command.Name = "Command";
            this.Command.ReadOnly = true;
            this.Command.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Individual
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(21)))), ((int)(((byte)(21)))));
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.NullValue = false;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(21)))), ((int)(((byte)(21)))));
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.White;
            this.Individual.DefaultCellStyle = dataGridViewCellStyle14;
            this.Individual.FillWeight = 1F;
            resources.ApplyResources(this.Individual, "Individual");
            this.Individual.Name = "Individual";
            this.Individual.ReadOnly = true;
            // 
            // Key1
            // 
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.White;
            this.Key1.DefaultCellStyle = dataGridViewCellStyle15;
            this.Key1.FillWeight = 70F;
            resources.ApplyResources(this.Key1, "Key1");
            this.Key1.Name = "Key1";
            this.Key1.ReadOnly = true;
            this.Key1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Clear1
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.Padding = new System.Windows.Forms.Padding(1);
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.White;
            this.Clear1.DefaultCellStyle = dataGridViewCellStyle16;
            this.Clear1.FillWeight = 10F;
            this.Clear1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Clear1, "Clear1");
            this.Clear1.Name = "Clear1";
            this.Clear1.Text = "Clear";
            this.Clear1.UseColumnTextForButtonValue = true;
            // 
            // Key2
            // 
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.White;
            this.Key2.DefaultCellStyle = dataGridViewCellStyle17;
            this.Key2.FillWeight = 70F;
            resources.ApplyResources(this.Key2, "Key2");
            this.Key2.Name = "Key2";
            this.Key2.ReadOnly = true;
            this.Key2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Clear2
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.Padding = new System.Windows.Forms.Padding(1);
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.White;
            this.Clear2.DefaultCellStyle = dataGridViewCellStyle18;
            this.Clear2.FillWeight = 10F;
            this.Clear2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Clear2, "Clear2");
            this.Clear2.Name = "Clear2";
            this.Clear2.Text = "Clear";
            this.Clear2.UseColumnTextForButtonValue = true;
            // 
            // Default
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.Padding = new System.Windows.Forms.Padding(1);
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.White;
            this.Default.DefaultCellStyle = dataGridViewCellStyle19;
            this.Default.FillWeight = 10F;
            this.Default.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Default, "Default");
            this.Default.Name = "Default";
            this.Default.Text = "Reset";
            this.Default.UseColumnTextForButtonValue = true;
            // 
            // uip_Right
            // 
            resources.ApplyResources(this.uip_Right, "uip_Right");
            this.uip_Right.Controls.Add(this.uip_Tab4, 3, 0);
            this.uip_Right.Controls.Add(this.uip_Tab3, 2, 0);
            this.uip_Right.Controls.Add(this.uip_Tab2, 1, 0);
            this.uip_Right.Controls.Add(this.uip_Tab1, 0, 0);
            this.uip_Right.Name = "uip_Right";
            // 
            // uip_Tab4
            // 
            resources.ApplyResources(this.uip_Tab4, "uip_Tab4");
            this.uip_Tab4.Controls.Add(this.tableLayoutPanel10, 0, 2);
            this.uip_Tab4.Controls.Add(this.tableLayoutPanel12, 0, 0);
            this.uip_Tab4.Controls.Add(this.tableLayoutPanel11, 0, 1);
            this.uip_Tab4.Name = "uip_Tab4";
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.ui_Startup, 0, 0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // ui_Startup
            // 
            this.ui_Startup.BackColor = System.Drawing.Color.Transparent;
            this.ui_Startup.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ui_Startup, "ui_Startup");
            this.ui_Startup.Name = "ui_Startup";
            this.ui_Startup.UseVisualStyleBackColor = false;
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel12.Controls.Add(this.button3, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.ui_Tab4_Close, 5, 0);
            this.tableLayoutPanel12.Controls.Add(this.ui_Tab4_Minimize, 3, 0);
            this.tableLayoutPanel12.Controls.Add(this.ui_Tab4_Normal, 4, 0);
            this.tableLayoutPanel12.Controls.Add(this.ui_Tab4_Info, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.textBox4, 1, 0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button3, "button3");
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = false;
            // 
            // ui_Tab4_Close
            // 
            this.ui_Tab4_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_Tab4_Close.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ui_Tab4_Close, "ui_Tab4_Close");
            this.ui_Tab4_Close.ForeColor = System.Drawing.Color.White;
            this.ui_Tab4_Close.Name = "ui_Tab4_Close";
            this.ui_Tab4_Close.UseVisualStyleBackColor = false;
            this.ui_Tab4_Close.Click += new System.EventHandler(this.Close_Click);
            // 
            // ui_Tab4_Minimize
            // 
            this.ui_Tab4_Minimize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_Tab4_Minimize.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ui_Tab4_Minimize, "ui_Tab4_Minimize");
            this.ui_Tab4_Minimize.ForeColor = System.Drawing.Color.White;
            this.ui_Tab4_Minimize.Name = "ui_Tab4_Minimize";
            this.ui_Tab4_Minimize.UseVisualStyleBackColor = false;
            this.ui_Tab4_Minimize.Click += new System.EventHandler(this.Minimize_Click);
            // 
            // ui_Tab4_Normal
            // 
            this.ui_Tab4_Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_Tab4_Normal.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ui_Tab4_Normal, "ui_Tab4_Normal");
            this.ui_Tab4_Normal.ForeColor = System.Drawing.Color.White;
            this.ui_Tab4_Normal.Name = "ui_Tab4_Normal";
            this.ui_Tab4_Normal.UseVisualStyleBackColor = false;
            this.ui_Tab4_Normal.Click += new System.EventHandler(this.Normal_Click);
            // 
            // ui_Tab4_Info
            // 
            this.ui_Tab4_Info.BackColor = System.Drawing.Color.Black;
            this.ui_Tab4_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tableLayoutPanel12.SetColumnSpan(this.ui_Tab4_Info, 6);
            resources.ApplyResources(this.ui_Tab4_Info, "ui_Tab4_Info");
            this.ui_Tab4_Info.ForeColor = System.Drawing.Color.White;
            this.ui_Tab4_Info.Name = "ui_Tab4_Info";
            this.ui_Tab4_Info.ReadOnly = true;
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.Color.Black;
            this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox4, "textBox4");
            this.textBox4.ForeColor = System.Drawing.Color.White;
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.ui_Tab4_Message, 0, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // ui_Tab4_Message
            // 
            this.ui_Tab4_Message.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ui_Tab4_Message, "ui_Tab4_Message");
            this.ui_Tab4_Message.ForeColor = System.Drawing.Color.White;
            this.ui_Tab4_Message.Name = "ui_Tab4_Message";
            // 
            // uip_Tab3
            // 
            resources.ApplyResources(this.uip_Tab3, "uip_Tab3");
            this.uip_Tab3.Controls.Add(this.tableLayoutPanel13, 0, 2);
            this.uip_Tab3.Controls.Add(this.tableLayoutPanel8, 0, 0);
            this.uip_Tab3.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.uip_Tab3.Name = "uip_Tab3";
            // 
            // tableLayoutPanel13
            // 
            resources.ApplyResources(this.tableLayoutPanel13, "tableLayoutPanel13");
            this.tableLayoutPanel13.Controls.Add(this.ui_InitializeAll, 0, 0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            // 
            // ui_InitializeAll
            // 
            this.ui_InitializeAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this.ui_InitializeAll, "ui_InitializeAll");
            this.ui_InitializeAll.ForeColor = System.Drawing.Color.White;
            this.ui_InitializeAll.Name = "ui_InitializeAll";
            this.ui_InitializeAll.UseVisualStyleBackColor = false;
            this.ui_InitializeAll.Click += new System.EventHandler(this.ui_Tab3_InitializeAll_Click);
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.button2, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.ui_Tab3_Minimize, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.ui_Tab3_Normal, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.ui_Tab3_Close, 4, 0);
            this.tableLayoutPanel8.Controls.Add(this.ui_Tab3_Info, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.textBox3, 1, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button2, "button2");
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            // 
            // ui_Tab3_Minimize
            // 
            this.ui_Tab3_Minimize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_Tab3_Minimize.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ui_Tab3_Minimize, "ui_Tab3_Minimize");
            this.ui_Tab3_Minimize.ForeColor = System.Drawing.Color.White;
            this.ui_Tab3_Minimize.Name = "ui_Tab3_Minimize";
            this.ui_Tab3_Minimize.UseVisualStyleBackColor = false;
            this.ui_Tab3_Minimize.Click += new System.EventHandler(this.Minimize_Click);
            // 
            // ui_Tab3_Normal
            // 
            this.ui_Tab3_Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_Tab3_Normal.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ui_Tab3_Normal, "ui_Tab3_Normal");
            this.ui_Tab3_Normal.ForeColor = System.Drawing.Color.White;
            this.ui_Tab3_Normal.Name = "ui_Tab3_Normal";
            this.ui_Tab3_Normal.UseVisualStyleBackColor = false;
            this.ui_Tab3_Normal.Click += new System.EventHandler(this.Normal_Click);
            // 
            // ui_Tab3_Close
            // 
            this.ui_Tab3_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_Tab3_Close.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ui_Tab3_Close, "ui_Tab3_Close");
            this.ui_Tab3_Close.ForeColor = System.Drawing.Color.White;
            this.ui_Tab3_Close.Name = "ui_Tab3_Close";
            this.ui_Tab3_Close.UseVisualStyleBackColor = false;
            this.ui_Tab3_Close.Click += new System.EventHandler(this.Close_Click);
            // 
            // ui_Tab3_Info
            // 
            this.ui_Tab3_Info.BackColor = System.Drawing.Color.Black;
            this.ui_Tab3_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tableLayoutPanel8.SetColumnSpan(this.ui_Tab3_Info, 5);
            resources.ApplyResources(this.ui_Tab3_Info, "ui_Tab3_Info");
            this.ui_Tab3_Info.ForeColor = System.Drawing.Color.White;
            this.ui_Tab3_Info.Name = "ui_Tab3_Info";
            this.ui_Tab3_Info.ReadOnly = true;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.Color.Black;
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.ForeColor = System.Drawing.Color.White;
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel9, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel14, 0, 6);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.ui_Tab3_Adapt, 5, 1);
            this.tableLayoutPanel6.Controls.Add(this.label13, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.ui_Language, 4, 1);
            this.tableLayoutPanel6.Controls.Add(this.label6, 1, 1);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // ui_Tab3_Adapt
            // 
            this.ui_Tab3_Adapt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this.ui_Tab3_Adapt, "ui_Tab3_Adapt");
            this.ui_Tab3_Adapt.ForeColor = System.Drawing.Color.White;
            this.ui_Tab3_Adapt.Name = "ui_Tab3_Adapt";
            this.ui_Tab3_Adapt.UseVisualStyleBackColor = false;
            this.ui_Tab3_Adapt.Click += new System.EventHandler(this.ui_Tab3_Adapt_Click);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel6.SetColumnSpan(this.label13, 5);
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Name = "label13";
            // 
            // ui_Language
            // 
            this.ui_Language.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ui_Language, "ui_Language");
            this.ui_Language.ForeColor = System.Drawing.Color.White;
            this.ui_Language.FormatString = "N0";
            this.ui_Language.FormattingEnabled = true;
            this.ui_Language.Items.AddRange(new object[] {
            resources.GetString("ui_Language.Items"),
            resources.GetString("ui_Language.Items1")});
            this.ui_Language.Name = "ui_Language";
            this.ui_ToolTip.SetToolTip(this.ui_Language, resources.GetString("ui_Language.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel6.SetColumnSpan(this.label6, 3);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Name = "label6";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label8, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ui_JumpForward1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label16, 7, 2);
            this.tableLayoutPanel1.Controls.Add(this.ui_JumpForward2, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.ui_JumpForward3, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.ui_JumpForward4, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.ui_JumpForward5, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.ui_JumpBackward5, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.ui_JumpBackward4, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.ui_JumpBackward3, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.ui_JumpBackward2, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.ui_JumpBackward1, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label9, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label17, 7, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.label7, 5);
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Name = "label8";
            // 
            // ui_JumpForward1
            // 
            this.ui_JumpForward1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_JumpForward1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ui_JumpForward1, "ui_JumpForward1");
            this.ui_JumpForward1.ForeColor = System.Drawing.Color.White;
            this.ui_JumpForward1.Name = "ui_JumpForward1";
            this.ui_JumpForward1.Tag = "0,100000";
            this.ui_JumpForward1.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ui_JumpForward1.Leave += new System.EventHandler(this.TextBox_Leave);
            this.ui_JumpForward1.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxInt_Validating);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Name = "label16";
            // 
            // ui_JumpForward2
            // 
            this.ui_JumpForward2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_JumpForward2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ui_JumpForward2, "ui_JumpForward2");
            this.ui_JumpForward2.ForeColor = System.Drawing.Color.White;
            this.ui_JumpForward2.Name = "ui_JumpForward2";
            this.ui_JumpForward2.Tag = "0,100000";
            this.ui_JumpForward2.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ui_JumpForward2.Leave += new System.EventHandler(this.TextBox_Leave);
            this.ui_JumpForward2.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxInt_Validating);
            // 
            // ui_JumpForward3
            // 
            this.ui_JumpForward3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_JumpForward3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ui_JumpForward3, "ui_JumpForward3");
            this.ui_JumpForward3.ForeColor = System.Drawing.Color.White;
            this.ui_JumpForward3.Name = "ui_JumpForward3";
            this.ui_JumpForward3.Tag = "0,100000";
            this.ui_JumpForward3.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ui_JumpForward3.Leave += new System.EventHandler(this.TextBox_Leave);
            this.ui_JumpForward3.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxInt_Validating);
            // 
            // ui_JumpForward4
            // 
            this.ui_JumpForward4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_JumpForward4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ui_JumpForward4, "ui_JumpForward4");
            this.ui_JumpForward4.ForeColor = System.Drawing.Color.White;
            this.ui_JumpForward4.Name = "ui_JumpForward4";
            this.ui_JumpForward4.Tag = "0,100000";
            this.ui_JumpForward4.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ui_JumpForward4.Leave += new System.EventHandler(this.TextBox_Leave);
            this.ui_JumpForward4.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxInt_Validating);
            // 
            // ui_JumpForward5
            // 
            this.ui_JumpForward5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_JumpForward5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ui_JumpForward5, "ui_JumpForward5");
            this.ui_JumpForward5.ForeColor = System.Drawing.Color.White;
            this.ui_JumpForward5.Name = "ui_JumpForward5";
            this.ui_JumpForward5.Tag = "0,100000";
            this.ui_JumpForward5.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ui_JumpForward5.Leave += new System.EventHandler(this.TextBox_Leave);
            this.ui_JumpForward5.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxInt_Validating);
            // 
            // ui_JumpBackward5
            // 
            this.ui_JumpBackward5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_JumpBackward5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ui_JumpBackward5, "ui_JumpBackward5");
            this.ui_JumpBackward5.ForeColor = System.Drawing.Color.White;
            this.ui_JumpBackward5.Name = "ui_JumpBackward5";
            this.ui_JumpBackward5.Tag = "0,100000";
            this.ui_JumpBackward5.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ui_JumpBackward5.Leave += new System.EventHandler(this.TextBox_Leave);
            this.ui_JumpBackward5.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxInt_Validating);
            // 
            // ui_JumpBackward4
            // 
            this.ui_JumpBackward4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_JumpBackward4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ui_JumpBackward4, "ui_JumpBackward4");
            this.ui_JumpBackward4.ForeColor = System.Drawing.Color.White;
            this.ui_JumpBackward4.Name = "ui_JumpBackward4";
            this.ui_JumpBackward4.Tag = "0,100000";
            this.ui_JumpBackward4.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ui_JumpBackward4.Leave += new System.EventHandler(this.TextBox_Leave);
            this.ui_JumpBackward4.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxInt_Validating);
            // 
            // ui_JumpBackward3
            // 
            this.ui_JumpBackward3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_JumpBackward3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ui_JumpBackward3, "ui_JumpBackward3");
            this.ui_JumpBackward3.ForeColor = System.Drawing.Color.White;
            this.ui_JumpBackward3.Name = "ui_JumpBackward3";
            this.ui_JumpBackward3.Tag = "0,100000";
            this.ui_JumpBackward3.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ui_JumpBackward3.Leave += new System.EventHandler(this.TextBox_Leave);
            this.ui_JumpBackward3.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxInt_Validating);
            // 
            // ui_JumpBackward2
            // 
            this.ui_JumpBackward2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_JumpBackward2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ui_JumpBackward2, "ui_JumpBackward2");
            this.ui_JumpBackward2.ForeColor = System.Drawing.Color.White;
            this.ui_JumpBackward2.Name = "ui_JumpBackward2";
            this.ui_JumpBackward2.Tag = "0,100000";
            this.ui_JumpBackward2.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ui_JumpBackward2.Leave += new System.EventHandler(this.TextBox_Leave);
            this.ui_JumpBackward2.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxInt_Validating);
            // 
            // ui_JumpBackward1
            // 
            this.ui_JumpBackward1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_JumpBackward1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ui_JumpBackward1, "ui_JumpBackward1");
            this.ui_JumpBackward1.ForeColor = System.Drawing.Color.White;
            this.ui_JumpBackward1.Name = "ui_JumpBackward1";
            this.ui_JumpBackward1.Tag = "0,100000";
            this.ui_JumpBackward1.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ui_JumpBackward1.Leave += new System.EventHandler(this.TextBox_Leave);
            this.ui_JumpBackward1.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxInt_Validating);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Name = "label9";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Name = "label17";
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.flowLayoutPanel3, 1, 4);
            this.tableLayoutPanel9.Controls.Add(this.flowLayoutPanel2, 1, 3);
            this.tableLayoutPanel9.Controls.Add(this.label12, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.ui_Autohide, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.flowLayoutPanel1, 4, 1);
            this.tableLayoutPanel9.Controls.Add(this.ui_AllShow, 1, 2);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // flowLayoutPanel3
            // 
            this.tableLayoutPanel9.SetColumnSpan(this.flowLayoutPanel3, 4);
            this.flowLayoutPanel3.Controls.Add(this.label18);
            this.flowLayoutPanel3.Controls.Add(this.ui_ThumbnailWidth);
            this.flowLayoutPanel3.Controls.Add(this.label19);
            this.flowLayoutPanel3.Controls.Add(this.ui_ThumbnailHeight);
            this.flowLayoutPanel3.Controls.Add(this.label20);
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Name = "label18";
            // 
            // ui_ThumbnailWidth
            // 
            this.ui_ThumbnailWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_ThumbnailWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ui_ThumbnailWidth, "ui_ThumbnailWidth");
            this.ui_ThumbnailWidth.ForeColor = System.Drawing.Color.White;
            this.ui_ThumbnailWidth.Name = "ui_ThumbnailWidth";
            this.ui_ThumbnailWidth.Tag = "100,100000";
            this.ui_ThumbnailWidth.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ui_ThumbnailWidth.Leave += new System.EventHandler(this.TextBox_Leave);
            this.ui_ThumbnailWidth.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxInt_Validating);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Name = "label19";
            // 
            // ui_ThumbnailHeight
            // 
            this.ui_ThumbnailHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_ThumbnailHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ui_ThumbnailHeight, "ui_ThumbnailHeight");
            this.ui_ThumbnailHeight.ForeColor = System.Drawing.Color.White;
            this.ui_ThumbnailHeight.Name = "ui_ThumbnailHeight";
            this.ui_ThumbnailHeight.Tag = "100,100000";
            this.ui_ThumbnailHeight.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ui_ThumbnailHeight.Leave += new System.EventHandler(this.TextBox_Leave);
            this.ui_ThumbnailHeight.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxInt_Validating);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Name = "label20";
            // 
            // flowLayoutPanel2
            // 
            this.tableLayoutPanel9.SetColumnSpan(this.flowLayoutPanel2, 4);
            this.flowLayoutPanel2.Controls.Add(this.label4);
            this.flowLayoutPanel2.Controls.Add(this.ui_ThumbnailInterval);
            this.flowLayoutPanel2.Controls.Add(this.label5);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // ui_ThumbnailInterval
            // 
            this.ui_ThumbnailInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_ThumbnailInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ui_ThumbnailInterval, "ui_ThumbnailInterval");
            this.ui_ThumbnailInterval.ForeColor = System.Drawing.Color.White;
            this.ui_ThumbnailInterval.Name = "ui_ThumbnailInterval";
            this.ui_ThumbnailInterval.Tag = "0,100000";
            this.ui_ThumbnailInterval.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ui_ThumbnailInterval.Leave += new System.EventHandler(this.TextBox_Leave);
            this.ui_ThumbnailInterval.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxInt_Validating);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Name = "label5";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.SetColumnSpan(this.label12, 5);
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Name = "label12";
            // 
            // ui_Autohide
            // 
            resources.ApplyResources(this.ui_Autohide, "ui_Autohide");
            this.ui_Autohide.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.SetColumnSpan(this.ui_Autohide, 3);
            this.ui_Autohide.ForeColor = System.Drawing.Color.White;
            this.ui_Autohide.Name = "ui_Autohide";
            this.ui_Autohide.UseVisualStyleBackColor = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label14);
            this.flowLayoutPanel1.Controls.Add(this.ui_AutohideS);
            this.flowLayoutPanel1.Controls.Add(this.label15);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Name = "label14";
            // 
            // ui_AutohideS
            // 
            this.ui_AutohideS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_AutohideS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ui_AutohideS, "ui_AutohideS");
            this.ui_AutohideS.ForeColor = System.Drawing.Color.White;
            this.ui_AutohideS.Name = "ui_AutohideS";
            this.ui_AutohideS.Tag = "0,100000";
            this.ui_AutohideS.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ui_AutohideS.Leave += new System.EventHandler(this.TextBox_Leave);
            this.ui_AutohideS.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxInt_Validating);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Name = "label15";
            // 
            // ui_AllShow
            // 
            resources.ApplyResources(this.ui_AllShow, "ui_AllShow");
            this.ui_AllShow.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.SetColumnSpan(this.ui_AllShow, 4);
            this.ui_AllShow.ForeColor = System.Drawing.Color.White;
            this.ui_AllShow.Name = "ui_AllShow";
            this.ui_AllShow.UseVisualStyleBackColor = false;
            // 
            // tableLayoutPanel14
            // 
            resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
            this.tableLayoutPanel14.Controls.Add(this.ui_OpenProgram, 2, 1);
            this.tableLayoutPanel14.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.ui_RemoveProgram, 1, 2);
            this.tableLayoutPanel14.Controls.Add(this.ui_RegisterProgram, 1, 1);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // ui_OpenProgram
            // 
            this.ui_OpenProgram.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this.ui_OpenProgram, "ui_OpenProgram");
            this.ui_OpenProgram.ForeColor = System.Drawing.Color.White;
            this.ui_OpenProgram.Name = "ui_OpenProgram";
            this.ui_OpenProgram.UseVisualStyleBackColor = false;
            this.ui_OpenProgram.Click += new System.EventHandler(this.ui_OpenProgram_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel14.SetColumnSpan(this.label2, 2);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // ui_RemoveProgram
            // 
            this.ui_RemoveProgram.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this.ui_RemoveProgram, "ui_RemoveProgram");
            this.ui_RemoveProgram.ForeColor = System.Drawing.Color.White;
            this.ui_RemoveProgram.Name = "ui_RemoveProgram";
            this.ui_RemoveProgram.UseVisualStyleBackColor = false;
            this.ui_RemoveProgram.Click += new System.EventHandler(this.ui_RemoveProgram_Click);
            // 
            // ui_RegisterProgram
            // 
            this.ui_RegisterProgram.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this.ui_RegisterProgram, "ui_RegisterProgram");
            this.ui_RegisterProgram.ForeColor = System.Drawing.Color.White;
            this.ui_RegisterProgram.Name = "ui_RegisterProgram";
            this.ui_RegisterProgram.UseVisualStyleBackColor = false;
            this.ui_RegisterProgram.Click += new System.EventHandler(this.ui_RegisterProgram_Click);
            // 
            // uip_Tab2
            // 
            resources.ApplyResources(this.uip_Tab2, "uip_Tab2");
            this.uip_Tab2.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.uip_Tab2.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.uip_Tab2.Name = "uip_Tab2";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel4.Controls.Add(this.ui_Tab2_Cancel, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.ui_Tab2_Ok, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.ui_Tab2_EnterHotKey, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.ui_Commands, 0, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // ui_Tab2_Cancel
            // 
            this.ui_Tab2_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this.ui_Tab2_Cancel, "ui_Tab2_Cancel");
            this.ui_Tab2_Cancel.ForeColor = System.Drawing.Color.White;
            this.ui_Tab2_Cancel.Name = "ui_Tab2_Cancel";
            this.ui_Tab2_Cancel.UseVisualStyleBackColor = false;
            this.ui_Tab2_Cancel.Click += new System.EventHandler(this.ui_Tab2_Cancel_Click);
            // 
            // ui_Tab2_Ok
            // 
            this.ui_Tab2_Ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this.ui_Tab2_Ok, "ui_Tab2_Ok");
            this.ui_Tab2_Ok.ForeColor = System.Drawing.Color.White;
            this.ui_Tab2_Ok.Name = "ui_Tab2_Ok";
            this.ui_Tab2_Ok.UseVisualStyleBackColor = false;
            this.ui_Tab2_Ok.Click += new System.EventHandler(this.ui_Tab2_Ok_Click);
            // 
            // ui_Tab2_EnterHotKey
            // 
            this.ui_Tab2_EnterHotKey.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ui_Tab2_EnterHotKey, "ui_Tab2_EnterHotKey");
            this.ui_Tab2_EnterHotKey.ForeColor = System.Drawing.Color.Red;
            this.ui_Tab2_EnterHotKey.Name = "ui_Tab2_EnterHotKey";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.button1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.ui_Tab2_Close, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.ui_Tab2_Minimize, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.ui_Tab2_Normal, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.ui_Tab2_Info, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.textBox2, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button1, "button1");
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // ui_Tab2_Close
            // 
            this.ui_Tab2_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_Tab2_Close.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ui_Tab2_Close, "ui_Tab2_Close");
            this.ui_Tab2_Close.ForeColor = System.Drawing.Color.White;
            this.ui_Tab2_Close.Name = "ui_Tab2_Close";
            this.ui_Tab2_Close.UseVisualStyleBackColor = false;
            this.ui_Tab2_Close.Click += new System.EventHandler(this.Close_Click);
            // 
            // ui_Tab2_Minimize
            // 
            this.ui_Tab2_Minimize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_Tab2_Minimize.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ui_Tab2_Minimize, "ui_Tab2_Minimize");
            this.ui_Tab2_Minimize.ForeColor = System.Drawing.Color.White;
            this.ui_Tab2_Minimize.Name = "ui_Tab2_Minimize";
            this.ui_Tab2_Minimize.UseVisualStyleBackColor = false;
            this.ui_Tab2_Minimize.Click += new System.EventHandler(this.Minimize_Click);
            // 
            // ui_Tab2_Normal
            // 
            this.ui_Tab2_Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_Tab2_Normal.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ui_Tab2_Normal, "ui_Tab2_Normal");
            this.ui_Tab2_Normal.ForeColor = System.Drawing.Color.White;
            this.ui_Tab2_Normal.Name = "ui_Tab2_Normal";
            this.ui_Tab2_Normal.UseVisualStyleBackColor = false;
            this.ui_Tab2_Normal.Click += new System.EventHandler(this.Normal_Click);
            // 
            // ui_Tab2_Info
            // 
            this.ui_Tab2_Info.BackColor = System.Drawing.Color.Black;
            this.ui_Tab2_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tableLayoutPanel2.SetColumnSpan(this.ui_Tab2_Info, 5);
            resources.ApplyResources(this.ui_Tab2_Info, "ui_Tab2_Info");
            this.ui_Tab2_Info.ForeColor = System.Drawing.Color.White;
            this.ui_Tab2_Info.Name = "ui_Tab2_Info";
            this.ui_Tab2_Info.ReadOnly = true;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.Black;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.ForeColor = System.Drawing.Color.White;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            // 
            // uip_Tab1
            // 
            resources.ApplyResources(this.uip_Tab1, "uip_Tab1");
            this.uip_Tab1.Controls.Add(this.uip_Tab1_Config, 0, 1);
            this.uip_Tab1.Controls.Add(this.uip_Tab1_Buttons, 0, 2);
            this.uip_Tab1.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.uip_Tab1.Name = "uip_Tab1";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.ui_Tab1_Close, 5, 0);
            this.tableLayoutPanel7.Controls.Add(this.ui_Tab1_Minimize, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.ui_Tab1_Normal, 4, 0);
            this.tableLayoutPanel7.Controls.Add(this.ui_PlaylistImage, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.ui_Tab1_Info, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.ui_Tab1_Title, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.ui_EditMode, 2, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // ui_Tab1_Close
            // 
            this.ui_Tab1_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_Tab1_Close.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ui_Tab1_Close, "ui_Tab1_Close");
            this.ui_Tab1_Close.ForeColor = System.Drawing.Color.White;
            this.ui_Tab1_Close.Name = "ui_Tab1_Close";
            this.ui_Tab1_Close.UseVisualStyleBackColor = false;
            this.ui_Tab1_Close.Click += new System.EventHandler(this.Close_Click);
            // 
            // ui_Tab1_Minimize
            // 
            this.ui_Tab1_Minimize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_Tab1_Minimize.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ui_Tab1_Minimize, "ui_Tab1_Minimize");
            this.ui_Tab1_Minimize.ForeColor = System.Drawing.Color.White;
            this.ui_Tab1_Minimize.Name = "ui_Tab1_Minimize";
            this.ui_Tab1_Minimize.UseVisualStyleBackColor = false;
            this.ui_Tab1_Minimize.Click += new System.EventHandler(this.Minimize_Click);
            // 
            // ui_Tab1_Normal
            // 
            this.ui_Tab1_Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ui_Tab1_Normal.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ui_Tab1_Normal, "ui_Tab1_Normal");
            this.ui_Tab1_Normal.ForeColor = System.Drawing.Color.White;
            this.ui_Tab1_Normal.Name = "ui_Tab1_Normal";
            this.ui_Tab1_Normal.UseVisualStyleBackColor = false;
            this.ui_Tab1_Normal.Click += new System.EventHandler(this.Normal_Click);
            // 
            // ui_PlaylistImage
            // 
            this.ui_PlaylistImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this.ui_PlaylistImage, "ui_PlaylistImage");
            this.ui_PlaylistImage.ForeColor = System.Drawing.Color.White;
            this.ui_PlaylistImage.Name = "ui_PlaylistImage";
            this.ui_ToolTip.SetToolTip(this.ui_PlaylistImage, resources.GetString("ui_PlaylistImage.ToolTip"));
            this.ui_PlaylistImage.UseVisualStyleBackColor = false;
            this.ui_PlaylistImage.Click += new System.EventHandler(this.ui_PlaylistImage_Click);
            // 
            // ui_Tab1_Info
            // 
            this.ui_Tab1_Info.BackColor = System.Drawing.Color.Black;
            this.ui_Tab1_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tableLayoutPanel7.SetColumnSpan(this.ui_Tab1_Info, 6);
            resources.ApplyResources(this.ui_Tab1_Info, "ui_Tab1_Info");
            this.ui_Tab1_Info.ForeColor = System.Drawing.Color.White;
            this.ui_Tab1_Info.Name = "ui_Tab1_Info";
            this.ui_Tab1_Info.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ui_Tab1_Info.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // ui_Tab1_Title
            // 
            this.ui_Tab1_Title.BackColor = System.Drawing.Color.Black;
            this.ui_Tab1_Title.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.ui_Tab1_Title, "ui_Tab1_Title");
            this.ui_Tab1_Title.ForeColor = System.Drawing.Color.White;
            this.ui_Tab1_Title.Name = "ui_Tab1_Title";
            this.ui_Tab1_Title.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ui_Tab1_Title.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // ui_OpenFileDialog
            // 
            this.ui_OpenFileDialog.Multiselect = true;
            resources.ApplyResources(this.ui_OpenFileDialog, "ui_OpenFileDialog");
            // 
            // imageListAdd1
            // 
            this.imageListAdd1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAdd1.ImageStream")));
            this.imageListAdd1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListAdd1.Images.SetKeyName(0, "collapse-32.png");
            this.imageListAdd1.Images.SetKeyName(1, "eyedropper-32.png");
            this.imageListAdd1.Images.SetKeyName(2, "fullscreen-12-32.png");
            this.imageListAdd1.Images.SetKeyName(3, "mute-3-32.png");
            this.imageListAdd1.Images.SetKeyName(4, "pause-32.png");
            this.imageListAdd1.Images.SetKeyName(5, "play-32.png");
            this.imageListAdd1.Images.SetKeyName(6, "resize-6-32.png");
            this.imageListAdd1.Images.SetKeyName(7, "resize-9-32.png");
            this.imageListAdd1.Images.SetKeyName(8, "settings-12-32.png");
            this.imageListAdd1.Images.SetKeyName(9, "shuffle-32.png");
            this.imageListAdd1.Images.SetKeyName(10, "SPLIT_H_UNDER.png");
            this.imageListAdd1.Images.SetKeyName(11, "SPLIT_H_UP.png");
            this.imageListAdd1.Images.SetKeyName(12, "SPLIT_NORMAL.png");
            this.imageListAdd1.Images.SetKeyName(13, "SPLIT_V_LEFT.png");
            this.imageListAdd1.Images.SetKeyName(14, "SPLIT_V_RIGHT.png");
            this.imageListAdd1.Images.SetKeyName(15, "stop-32.png");
            this.imageListAdd1.Images.SetKeyName(16, "volume-up-4-32.png");
            // 
            // imageListAdd3
            // 
            this.imageListAdd3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAdd3.ImageStream")));
            this.imageListAdd3.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListAdd3.Images.SetKeyName(0, "action-undo-32.png");
            this.imageListAdd3.Images.SetKeyName(1, "add-list-32.png");
            this.imageListAdd3.Images.SetKeyName(2, "arrow-26-32.png");
            this.imageListAdd3.Images.SetKeyName(3, "arrow-90-32.png");
            this.imageListAdd3.Images.SetKeyName(4, "historical-32.png");
            this.imageListAdd3.Images.SetKeyName(5, "maximize-window-32.png");
            this.imageListAdd3.Images.SetKeyName(6, "minimize-window-32.png");
            this.imageListAdd3.Images.SetKeyName(7, "restore-window-32.png");
            this.imageListAdd3.Images.SetKeyName(8, "x-mark-5-32.png");
            this.imageListAdd3.Images.SetKeyName(9, "x-mark-32.png");
            this.imageListAdd3.Images.SetKeyName(10, "hdd-32.png");
            this.imageListAdd3.Images.SetKeyName(11, "edit-5-32.png");
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.uip_Right);
            this.Controls.Add(this.uip_Left);
            this.DoubleBuffered = true;
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form_DragEnter);
            this.uip_Left.ResumeLayout(false);
            this.uip_MenuScroll.ResumeLayout(false);
            this.uip_MenuScroll.PerformLayout();
            this.uip_Tab1_Config.ResumeLayout(false);
            this.uip_PlayStyle.ResumeLayout(false);
            this.uip_PlayStyle.PerformLayout();
            this.uip_TAB1_SplitLength.ResumeLayout(false);
            this.uip_TAB1_SplitLength.PerformLayout();
            this.uip_PlayTerget.ResumeLayout(false);
            this.uip_PlayTerget.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ui_Folders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ui_Files)).EndInit();
            this.uip_Tab1_Buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ui_Commands)).EndInit();
            this.uip_Right.ResumeLayout(false);
            this.uip_Tab4.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.uip_Tab3.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.uip_Tab2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.uip_Tab1.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.TableLayoutPanel uip_Left;
        public System.Windows.Forms.Button ui_FilterConfig;
        public System.Windows.Forms.Button ui_Configuration;
        public System.Windows.Forms.Button ui_HotKey;
        public System.Windows.Forms.FolderBrowserDialog ui_FolderDialog;
        public System.Windows.Forms.Button ui_MenuButton;
        private System.Windows.Forms.Button ui_Start;
        public System.Windows.Forms.TableLayoutPanel uip_Right;
        private System.Windows.Forms.TableLayoutPanel uip_Tab1_Config;
        private System.Windows.Forms.TableLayoutPanel uip_PlayStyle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton ui_SelectFolder;
        public System.Windows.Forms.OpenFileDialog ui_OpenFileDialog;
        private System.Windows.Forms.RadioButton ui_SelectFile;
        private System.Windows.Forms.TableLayoutPanel uip_Tab1_Buttons;
        private System.Windows.Forms.DataGridView ui_Commands;
        private System.Windows.Forms.TableLayoutPanel uip_Tab1;
        private System.Windows.Forms.RadioButton ui_StyleChromaKey;
        private System.Windows.Forms.RadioButton ui_StyleSplit;
        private System.Windows.Forms.RadioButton ui_StyleNomal;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox ui_VideoLength;
        private System.Windows.Forms.TableLayoutPanel uip_Tab3;
        private System.Windows.Forms.Button ui_Tab3_Adapt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TableLayoutPanel uip_Tab2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TextBox ui_Tab1_Title;
        private System.Windows.Forms.TextBox ui_Tab1_Info;
        private System.Windows.Forms.CheckBox ui_EditMode;
        public System.Windows.Forms.TableLayoutPanel uip_MenuPlaylist;
        public System.Windows.Forms.Panel uip_MenuScroll;
        private System.Windows.Forms.TableLayoutPanel uip_PlayTerget;
        private System.Windows.Forms.CheckBox ui_Randam;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView ui_Folders;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select;
        private System.Windows.Forms.DataGridViewTextBoxColumn Folder;
        private System.Windows.Forms.DataGridViewButtonColumn Edit;
        private System.Windows.Forms.DataGridViewCheckBoxColumn sub;
        private System.Windows.Forms.DataGridViewButtonColumn Delete;
        private System.Windows.Forms.Button ui_PlaylistDelete;
        private System.Windows.Forms.ComboBox ui_Language;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button ui_InitializeAll;
        public System.Windows.Forms.Button ui_PlaylistImage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TextBox ui_Tab2_Info;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label ui_Tab2_EnterHotKey;
        private System.Windows.Forms.Button ui_Tab2_Cancel;
        private System.Windows.Forms.Button ui_Tab2_Ok;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TextBox ui_Tab3_Info;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.DataGridView ui_Files;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn order;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn2;
        private System.Windows.Forms.TextBox ui_JumpForward1;
        private System.Windows.Forms.TextBox ui_JumpForward2;
        private System.Windows.Forms.TextBox ui_JumpForward3;
        private System.Windows.Forms.TextBox ui_JumpForward4;
        private System.Windows.Forms.TextBox ui_JumpBackward4;
        private System.Windows.Forms.TextBox ui_JumpBackward3;
        private System.Windows.Forms.TextBox ui_JumpBackward2;
        private System.Windows.Forms.TextBox ui_JumpBackward1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox ui_Autohide;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox ui_AutohideS;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox ui_JumpForward5;
        private System.Windows.Forms.TextBox ui_JumpBackward5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.Button ui_StartScreen;
        public System.Windows.Forms.ImageList imageListAdd1;
        private System.Windows.Forms.Button ui_Tab3_Close;
        private System.Windows.Forms.Button ui_Tab3_Normal;
        private System.Windows.Forms.Button ui_Tab3_Minimize;
        private System.Windows.Forms.Button ui_Tab2_Close;
        private System.Windows.Forms.Button ui_Tab2_Minimize;
        private System.Windows.Forms.Button ui_Tab2_Normal;
        private System.Windows.Forms.Button ui_Tab1_Close;
        private System.Windows.Forms.Button ui_Tab1_Minimize;
        private System.Windows.Forms.Button ui_Tab1_Normal;
        private System.Windows.Forms.CheckBox ui_AllShow;
        public System.Windows.Forms.ToolTip ui_ToolTip;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox ui_ThumbnailWidth;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox ui_ThumbnailInterval;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox ui_ThumbnailHeight;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Command;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Individual;
        private System.Windows.Forms.DataGridViewTextBoxColumn Key1;
        private System.Windows.Forms.DataGridViewButtonColumn Clear1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Key2;
        private System.Windows.Forms.DataGridViewButtonColumn Clear2;
        private System.Windows.Forms.DataGridViewButtonColumn Default;
        private System.Windows.Forms.TableLayoutPanel uip_Tab4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Label ui_Tab4_Message;
        private System.Windows.Forms.Button ui_Tab4_Close;
        private System.Windows.Forms.Button ui_Tab4_Minimize;
        private System.Windows.Forms.Button ui_Tab4_Normal;
        private System.Windows.Forms.TextBox ui_Tab4_Info;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ImageList imageListAdd3;
        private System.Windows.Forms.CheckBox ui_Startup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Button ui_RegisterProgram;
        private System.Windows.Forms.Button ui_RemoveProgram;
        private System.Windows.Forms.Button ui_OpenProgram;
        private System.Windows.Forms.FlowLayoutPanel uip_TAB1_SplitLength;
    }
}
