using DevComponents.DotNetBar;
using DevComponents.Editors;
using System.Drawing;
using System.Windows.Forms;

namespace VolumeHelper {
    partial class SettingForm {
        private System.ComponentModel.IContainer components = null;
        #region Windows 窗体设计器生成的代码
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.switchButton_AutoStart = new SwitchButton();
            this.switchButton_showvol_hotkey = new SwitchButton();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.tabPage_general = new TabPage();
            this.switchButton_usehotkey = new SwitchButton();
            this.label1 = new Label();
            this.textBox_VUP = new TextBox();
            this.label2 = new Label();
            this.textBox_VDOWN = new TextBox();
            this.label3 = new Label();
            this.textBox_MUTE = new TextBox();
            this.label4 = new Label();
            this.slider_KeyVolumeStep = new Slider();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.tabPage_hotkey = new TabPage();
            this.switchButton_usemousecontrol = new SwitchButton();
            this.label5 = new Label();
            this.label_mouseAdaptbutton1 = new Label();
            this.label6 = new Label();
            this.label_mousemutobutton_1 = new Label();
            this.label_mousemutobutton_2 = new Label();
            this.label7 = new Label();
            this.slider_MouseVolumeStep = new Slider();
            this.label8 = new Label();
            this.radioButton_XBUTTON1_NONE = new RadioButton();
            this.radioButton_XBUTTON1_UP = new RadioButton();
            this.radioButton_XBUTTON1_DOWN = new RadioButton();
            this.radioButton_XBUTTON1_MUTE = new RadioButton();
            this.flowLayoutPanel3 = new FlowLayoutPanel();
            this.label9 = new Label();
            this.radioButton_XBUTTON2_NONE = new RadioButton();
            this.radioButton_XBUTTON2_UP = new RadioButton();
            this.radioButton_XBUTTON2_DOWN = new RadioButton();
            this.radioButton_XBUTTON2_MUTE = new RadioButton();
            this.flowLayoutPanel4 = new FlowLayoutPanel();
            this.flowLayoutPanel5 = new FlowLayoutPanel();
            this.tabPage_mouse = new TabPage();
            this.label10 = new Label();
            this.radioButton_personalroom = new RadioButton();
            this.radioButton_publicroom = new RadioButton();
            this.radioButton_silentplace = new RadioButton();
            this.flowLayoutPanel6 = new FlowLayoutPanel();
            this.label11 = new Label();
            this.integerInput_publicvolumelimit = new IntegerInput();
            this.switchButton_muteinsilentplace = new SwitchButton();
            this.flowLayoutPanel7 = new FlowLayoutPanel();
            this.tabPage_place = new TabPage();
            this.switchButton_LowPowerWarnning = new SwitchButton();
            this.label12 = new Label();
            this.integerInput_lowpowerlevel = new IntegerInput();
            this.label13 = new Label();
            this.integerInput_lowpower_frequence = new IntegerInput();
            this.switchButton_ShowWhenPowerlinechanged = new SwitchButton();
            this.switchButton_AtuoShutdown = new SwitchButton();
            this.label14 = new Label();
            this.integerInput_shutdownlevel = new IntegerInput();
            this.label15 = new Label();
            this.integerInput_CountdownSeconds = new IntegerInput();
            this.flowLayoutPanel8 = new FlowLayoutPanel();
            this.tabPage_power = new TabPage();
            this.label16 = new Label();
            this.listView_MainInfoFrm_style = new ListView();
            this.label17 = new Label();
            this.slider_maintransparent = new Slider();
            this.label18 = new Label();
            this.checkBoxX_main_c = new CheckBoxX();
            this.checkBoxX_main_b = new CheckBoxX();
            this.checkBoxX_main_rb = new CheckBoxX();
            this.checkBoxX_main_custom = new CheckBoxX();
            this.integerInput_mainfrm_X = new IntegerInput();
            this.integerInput_mainfrm_Y = new IntegerInput();
            this.flowLayoutPanel9 = new FlowLayoutPanel();
            this.flowLayoutPanel10 = new FlowLayoutPanel();
            this.tabPage_info = new TabPage();
            this.label19 = new Label();
            this.radioButton_capshow = new RadioButton();
            this.radioButton_capdontshow = new RadioButton();
            this.radioButton_capshowinS = new RadioButton();
            this.integerInput_capshowtime = new IntegerInput();
            this.flowLayoutPanel11 = new FlowLayoutPanel();
            this.label20 = new Label();
            this.radioButton_numshow = new RadioButton();
            this.radioButton_numdontshow = new RadioButton();
            this.radioButton_numshowinS = new RadioButton();
            this.integerInput_numshowtime = new IntegerInput();
            this.flowLayoutPanel12 = new FlowLayoutPanel();
            this.label21 = new Label();
            this.listView_KeyStateFrm_style = new ListView();
            this.label22 = new Label();
            this.slider_keystatetransparent = new Slider();
            this.label23 = new Label();
            this.checkBoxX_key_c = new CheckBoxX();
            this.checkBoxX_key_b = new CheckBoxX();
            this.checkBoxX_key_rb = new CheckBoxX();
            this.checkBoxX_key_custom = new CheckBoxX();
            this.integerInput_keystate_X = new IntegerInput();
            this.integerInput_keystate_Y = new IntegerInput();
            this.flowLayoutPanel13 = new FlowLayoutPanel();
            this.flowLayoutPanel14 = new FlowLayoutPanel();
            this.tabPage_keystate = new TabPage();
            this.switchButton_ON_1 = new SwitchButton();
            this.dateTimePicker_T1 = new DateTimePicker();
            this.comboBox_TASK1 = new ComboBox();
            this.switchButton_ON_2 = new SwitchButton();
            this.dateTimePicker_T2 = new DateTimePicker();
            this.comboBox_TASK2 = new ComboBox();
            this.switchButton_ON_3 = new SwitchButton();
            this.dateTimePicker_T3 = new DateTimePicker();
            this.comboBox_TASK3 = new ComboBox();
            this.switchButton_ON_4 = new SwitchButton();
            this.dateTimePicker_T4 = new DateTimePicker();
            this.comboBox_TASK4 = new ComboBox();
            this.tableLayoutPanel_task = new TableLayoutPanel();
            this.tabPage_task = new TabPage();
            this.label39 = new Label();
            this.linkLabel1 = new LinkLabel();
            this.label24 = new Label();
            this.label25 = new Label();
            this.flowLayoutPanel15 = new FlowLayoutPanel();
            this.tabPage_about = new TabPage();
            this.tabControl1 = new TabControl();
            this.button_save = new Button();
            this.button_default = new Button();
            this.button_close = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.SuspendLayout();
            this.switchButton_AutoStart.Text = "开机自动启动";
            this.switchButton_showvol_hotkey.Text = "显示音量信息";
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Controls.AddRange(new Control[] {
            this.switchButton_AutoStart,
            this.switchButton_showvol_hotkey});
            this.tabPage_general.Text = "常规";
            this.tabPage_general.Controls.AddRange(new Control[] {
            this.flowLayoutPanel1});
            this.switchButton_usehotkey.Text = "启用快捷键";
            this.label1.Text = "音量增加热键";
            this.textBox_VUP.ReadOnly = true;
            this.textBox_VUP.KeyDown += new KeyEventHandler(this.textBox_VUP1_KeyDown);
            this.label2.Text = "音量降低";
            this.textBox_VDOWN.ReadOnly = true;
            this.textBox_VDOWN.KeyDown += new KeyEventHandler(this.textBox_VDOWN1_KeyDown);
            this.label3.Text = "静音";
            this.textBox_MUTE.ReadOnly = true;
            this.textBox_MUTE.KeyDown += new KeyEventHandler(this.textBox_MUTE1_KeyDown);
            this.label4.Text = "每次调整 (%)";
            this.slider_KeyVolumeStep.Minimum = 1;
            this.slider_KeyVolumeStep.Maximum = 20;
            this.flowLayoutPanel2.Dock = DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel2.Controls.AddRange(new Control[] {
            this.switchButton_usehotkey,
            this.label1,
            this.textBox_VUP,
            this.label2,
            this.textBox_VDOWN,
            this.label3,
            this.textBox_MUTE,
            this.label4,
            this.slider_KeyVolumeStep});
            this.tabPage_hotkey.Text = "快捷键";
            this.tabPage_hotkey.Controls.AddRange(new Control[] {
            this.flowLayoutPanel2});
            this.switchButton_usemousecontrol.Text = "启用鼠标控制";
            this.label5.Text = "滚轮调音量时按住";
            this.label_mouseAdaptbutton1.AutoSize = true;
            this.label_mouseAdaptbutton1.BorderStyle = BorderStyle.FixedSingle;
            this.label_mouseAdaptbutton1.MouseDown += new MouseEventHandler(this.label_mouseAdaptbutton1_MouseDown);
            this.label6.Text = "同时按下时静音";
            this.label_mousemutobutton_1.AutoSize = true;
            this.label_mousemutobutton_1.BorderStyle = BorderStyle.FixedSingle;
            this.label_mousemutobutton_1.MouseDown += new MouseEventHandler(this.label_mousemutobutton_1_MouseDown);
            this.label_mousemutobutton_2.AutoSize = true;
            this.label_mousemutobutton_2.BorderStyle = BorderStyle.FixedSingle;
            this.label_mousemutobutton_2.MouseDown += new MouseEventHandler(this.label_mousemutobutton_2_MouseDown);
            this.label7.Text = "滚轮每格 (%)";
            this.slider_MouseVolumeStep.Minimum = 1;
            this.slider_MouseVolumeStep.Maximum = 20;
            this.label8.Text = "侧键 1";
            this.radioButton_XBUTTON1_NONE.Text = "无";
            this.radioButton_XBUTTON1_UP.Text = "音量增加";
            this.radioButton_XBUTTON1_DOWN.Text = "音量降低";
            this.radioButton_XBUTTON1_MUTE.Text = "静音";
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.Controls.AddRange(new Control[] {
            this.radioButton_XBUTTON1_NONE,
            this.radioButton_XBUTTON1_UP,
            this.radioButton_XBUTTON1_DOWN,
            this.radioButton_XBUTTON1_MUTE});
            this.label9.Text = "侧键 2";
            this.radioButton_XBUTTON2_NONE.Text = "无";
            this.radioButton_XBUTTON2_UP.Text = "音量增加";
            this.radioButton_XBUTTON2_DOWN.Text = "音量降低";
            this.radioButton_XBUTTON2_MUTE.Text = "静音";
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.Controls.AddRange(new Control[] {
            this.radioButton_XBUTTON2_NONE,
            this.radioButton_XBUTTON2_UP,
            this.radioButton_XBUTTON2_DOWN,
            this.radioButton_XBUTTON2_MUTE});
            this.flowLayoutPanel5.Dock = DockStyle.Fill;
            this.flowLayoutPanel5.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel5.Controls.AddRange(new Control[] {
            this.switchButton_usemousecontrol,
            this.label5,
            this.label_mouseAdaptbutton1,
            this.label6,
            this.label_mousemutobutton_1,
            this.label_mousemutobutton_2,
            this.label7,
            this.slider_MouseVolumeStep,
            this.label8,
            this.flowLayoutPanel3,
            this.label9,
            this.flowLayoutPanel4});
            this.tabPage_mouse.Text = "鼠标";
            this.tabPage_mouse.Controls.AddRange(new Control[] {
            this.flowLayoutPanel5});
            this.label10.Text = "当前工作环境";
            this.radioButton_personalroom.Text = "私人空间";
            this.radioButton_publicroom.Text = "公共空间";
            this.radioButton_silentplace.Text = "肃静场合";
            this.flowLayoutPanel6.AutoSize = true;
            this.flowLayoutPanel6.Controls.AddRange(new Control[] {
            this.radioButton_personalroom,
            this.radioButton_publicroom,
            this.radioButton_silentplace});
            this.label11.Text = "公共空间上限 (%)";
            this.integerInput_publicvolumelimit.MinValue = 0;
            this.integerInput_publicvolumelimit.MaxValue = 100;
            this.switchButton_muteinsilentplace.Text = "肃静时自动静音";
            this.flowLayoutPanel7.Dock = DockStyle.Fill;
            this.flowLayoutPanel7.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel7.Controls.AddRange(new Control[] {
            this.label10,
            this.flowLayoutPanel6,
            this.label11,
            this.integerInput_publicvolumelimit,
            this.switchButton_muteinsilentplace});
            this.tabPage_place.Text = "工作环境";
            this.tabPage_place.Controls.AddRange(new Control[] {
            this.flowLayoutPanel7});
            this.switchButton_LowPowerWarnning.Text = "低电量提醒";
            this.label12.Text = "提醒电量 (%)";
            this.integerInput_lowpowerlevel.MinValue = 1;
            this.integerInput_lowpowerlevel.MaxValue = 100;
            this.label13.Text = "提醒间隔 (分钟)";
            this.integerInput_lowpower_frequence.MinValue = 1;
            this.integerInput_lowpower_frequence.MaxValue = 120;
            this.switchButton_ShowWhenPowerlinechanged.Text = "插拔电源时提示";
            this.switchButton_AtuoShutdown.Text = "低电量自动关机";
            this.label14.Text = "关机电量 (%)";
            this.integerInput_shutdownlevel.MinValue = 1;
            this.integerInput_shutdownlevel.MaxValue = 100;
            this.label15.Text = "倒计时 (秒)";
            this.integerInput_CountdownSeconds.MinValue = 5;
            this.integerInput_CountdownSeconds.MaxValue = 600;
            this.flowLayoutPanel8.Dock = DockStyle.Fill;
            this.flowLayoutPanel8.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel8.Controls.AddRange(new Control[] {
            this.switchButton_LowPowerWarnning,
            this.label12,
            this.integerInput_lowpowerlevel,
            this.label13,
            this.integerInput_lowpower_frequence,
            this.switchButton_ShowWhenPowerlinechanged,
            this.switchButton_AtuoShutdown,
            this.label14,
            this.integerInput_shutdownlevel,
            this.label15,
            this.integerInput_CountdownSeconds});
            this.tabPage_power.Text = "电源";
            this.tabPage_power.Controls.AddRange(new Control[] {
            this.flowLayoutPanel8});
            this.label16.Text = "样式";
            this.listView_MainInfoFrm_style.View = View.List;
            this.listView_MainInfoFrm_style.Items.AddRange(new ListViewItem[] {
            new ListViewItem("经典"),
            new ListViewItem("明亮"),
            new ListViewItem("蓝色")});
            this.label17.Text = "透明度 (%)";
            this.slider_maintransparent.Minimum = 0;
            this.slider_maintransparent.Maximum = 90;
            this.label18.Text = "位置";
            this.checkBoxX_main_c.Text = "屏幕中央";
            this.checkBoxX_main_b.Text = "底部居中";
            this.checkBoxX_main_rb.Text = "右下角";
            this.checkBoxX_main_custom.Text = "自定义 X, Y";
            this.integerInput_mainfrm_X.MinValue = 0;
            this.integerInput_mainfrm_X.MaxValue = 10000;
            this.integerInput_mainfrm_Y.MinValue = 0;
            this.integerInput_mainfrm_Y.MaxValue = 10000;
            this.flowLayoutPanel9.Size = new Size(440, 56);
            this.flowLayoutPanel9.Controls.AddRange(new Control[] {
            this.checkBoxX_main_c,
            this.checkBoxX_main_b,
            this.checkBoxX_main_rb,
            this.checkBoxX_main_custom,
            this.integerInput_mainfrm_X,
            this.integerInput_mainfrm_Y});
            this.flowLayoutPanel10.Dock = DockStyle.Fill;
            this.flowLayoutPanel10.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel10.Controls.AddRange(new Control[] {
            this.label16,
            this.listView_MainInfoFrm_style,
            this.label17,
            this.slider_maintransparent,
            this.label18,
            this.flowLayoutPanel9});
            this.tabPage_info.Text = "信息窗口";
            this.tabPage_info.Controls.AddRange(new Control[] {
            this.flowLayoutPanel10});
            this.label19.Text = "Caps Lock 指示";
            this.radioButton_capshow.Text = "一直显示";
            this.radioButton_capdontshow.Text = "不显示";
            this.radioButton_capshowinS.Text = "显示秒数";
            this.integerInput_capshowtime.MinValue = 1;
            this.integerInput_capshowtime.MaxValue = 254;
            this.flowLayoutPanel11.AutoSize = true;
            this.flowLayoutPanel11.Controls.AddRange(new Control[] {
            this.radioButton_capshow,
            this.radioButton_capdontshow,
            this.radioButton_capshowinS,
            this.integerInput_capshowtime});
            this.label20.Text = "Num Lock 指示";
            this.radioButton_numshow.Text = "一直显示";
            this.radioButton_numdontshow.Text = "不显示";
            this.radioButton_numshowinS.Text = "显示秒数";
            this.integerInput_numshowtime.MinValue = 1;
            this.integerInput_numshowtime.MaxValue = 254;
            this.flowLayoutPanel12.AutoSize = true;
            this.flowLayoutPanel12.Controls.AddRange(new Control[] {
            this.radioButton_numshow,
            this.radioButton_numdontshow,
            this.radioButton_numshowinS,
            this.integerInput_numshowtime});
            this.label21.Text = "样式";
            this.listView_KeyStateFrm_style.View = View.List;
            this.listView_KeyStateFrm_style.Items.AddRange(new ListViewItem[] {
            new ListViewItem("经典"),
            new ListViewItem("明亮"),
            new ListViewItem("蓝色")});
            this.label22.Text = "透明度 (%)";
            this.slider_keystatetransparent.Minimum = 0;
            this.slider_keystatetransparent.Maximum = 90;
            this.label23.Text = "位置";
            this.checkBoxX_key_c.Text = "屏幕中央";
            this.checkBoxX_key_b.Text = "底部居中";
            this.checkBoxX_key_rb.Text = "右下角";
            this.checkBoxX_key_custom.Text = "自定义 X, Y";
            this.integerInput_keystate_X.MinValue = 0;
            this.integerInput_keystate_X.MaxValue = 10000;
            this.integerInput_keystate_Y.MinValue = 0;
            this.integerInput_keystate_Y.MaxValue = 10000;
            this.flowLayoutPanel13.Size = new Size(440, 56);
            this.flowLayoutPanel13.Controls.AddRange(new Control[] {
            this.checkBoxX_key_c,
            this.checkBoxX_key_b,
            this.checkBoxX_key_rb,
            this.checkBoxX_key_custom,
            this.integerInput_keystate_X,
            this.integerInput_keystate_Y});
            this.flowLayoutPanel14.Dock = DockStyle.Fill;
            this.flowLayoutPanel14.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel14.Controls.AddRange(new Control[] {
            this.label19,
            this.flowLayoutPanel11,
            this.label20,
            this.flowLayoutPanel12,
            this.label21,
            this.listView_KeyStateFrm_style,
            this.label22,
            this.slider_keystatetransparent,
            this.label23,
            this.flowLayoutPanel13});
            this.tabPage_keystate.Text = "大小写指示";
            this.tabPage_keystate.Controls.AddRange(new Control[] {
            this.flowLayoutPanel14});
            this.switchButton_ON_1.Text = "任务 1";
            this.dateTimePicker_T1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker_T1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker_T1.Width = 160;
            this.comboBox_TASK1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_TASK1.Items.AddRange(new object[] {
            "关机",
            "重启",
            "休眠",
            "私人空间",
            "公共空间",
            "肃静场合"});
            this.switchButton_ON_2.Text = "任务 2";
            this.dateTimePicker_T2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker_T2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker_T2.Width = 160;
            this.comboBox_TASK2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_TASK2.Items.AddRange(new object[] {
            "关机",
            "重启",
            "休眠",
            "私人空间",
            "公共空间",
            "肃静场合"});
            this.switchButton_ON_3.Text = "任务 3";
            this.dateTimePicker_T3.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker_T3.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker_T3.Width = 160;
            this.comboBox_TASK3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_TASK3.Items.AddRange(new object[] {
            "关机",
            "重启",
            "休眠",
            "私人空间",
            "公共空间",
            "肃静场合"});
            this.switchButton_ON_4.Text = "任务 4";
            this.dateTimePicker_T4.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker_T4.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker_T4.Width = 160;
            this.comboBox_TASK4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_TASK4.Items.AddRange(new object[] {
            "关机",
            "重启",
            "休眠",
            "私人空间",
            "公共空间",
            "肃静场合"});
            this.tableLayoutPanel_task.ColumnCount = 3;
            this.tableLayoutPanel_task.Dock = DockStyle.Fill;
            this.tableLayoutPanel_task.Controls.AddRange(new Control[] {
            this.switchButton_ON_1,
            this.dateTimePicker_T1,
            this.comboBox_TASK1,
            this.switchButton_ON_2,
            this.dateTimePicker_T2,
            this.comboBox_TASK2,
            this.switchButton_ON_3,
            this.dateTimePicker_T3,
            this.comboBox_TASK3,
            this.switchButton_ON_4,
            this.dateTimePicker_T4,
            this.comboBox_TASK4});
            this.tabPage_task.Text = "计划任务";
            this.tabPage_task.Controls.AddRange(new Control[] {
            this.tableLayoutPanel_task});
            this.label39.AutoSize = true;
            this.label39.Text = "author@mail.example";
            this.label39.MouseClick += new MouseEventHandler(this.label39_MouseClick);
            this.label39.MouseHover += new System.EventHandler(this.label39_MouseHover);
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Text = "项目主页";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.label24.Text = "音量快捷助手 v2.5.3";
            this.label25.Text = "作者邮箱（点击复制）";
            this.flowLayoutPanel15.Dock = DockStyle.Fill;
            this.flowLayoutPanel15.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel15.Controls.AddRange(new Control[] {
            this.label24,
            this.linkLabel1,
            this.label25,
            this.label39});
            this.tabPage_about.Text = "关于";
            this.tabPage_about.Controls.AddRange(new Control[] {
            this.flowLayoutPanel15});
            this.tabControl1.Size = new Size(584, 330);
            this.tabControl1.Controls.AddRange(new Control[] {
            this.tabPage_general,
            this.tabPage_hotkey,
            this.tabPage_mouse,
            this.tabPage_place,
            this.tabPage_power,
            this.tabPage_info,
            this.tabPage_keystate,
            this.tabPage_task,
            this.tabPage_about});
            this.button_save.Location = new Point(334, 336);
            this.button_save.Text = "保存";
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            this.button_default.Location = new Point(415, 336);
            this.button_default.Text = "恢复默认";
            this.button_default.Click += new System.EventHandler(this.button_default_Click);
            this.button_close.Location = new Point(496, 336);
            this.button_close.Text = "关闭";
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 366);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.button_default);
            this.Controls.Add(this.button_close);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SettingForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "音量快捷助手 - 设置";
            this.ResumeLayout(false);

        }
        #endregion
        private SwitchButton switchButton_AutoStart;
        private SwitchButton switchButton_showvol_hotkey;
        private FlowLayoutPanel flowLayoutPanel1;
        private TabPage tabPage_general;
        private SwitchButton switchButton_usehotkey;
        private Label label1;
        private TextBox textBox_VUP;
        private Label label2;
        private TextBox textBox_VDOWN;
        private Label label3;
        private TextBox textBox_MUTE;
        private Label label4;
        private Slider slider_KeyVolumeStep;
        private FlowLayoutPanel flowLayoutPanel2;
        private TabPage tabPage_hotkey;
        private SwitchButton switchButton_usemousecontrol;
        private Label label5;
        private Label label_mouseAdaptbutton1;
        private Label label6;
        private Label label_mousemutobutton_1;
        private Label label_mousemutobutton_2;
        private Label label7;
        private Slider slider_MouseVolumeStep;
        private Label label8;
        private RadioButton radioButton_XBUTTON1_NONE;
        private RadioButton radioButton_XBUTTON1_UP;
        private RadioButton radioButton_XBUTTON1_DOWN;
        private RadioButton radioButton_XBUTTON1_MUTE;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label label9;
        private RadioButton radioButton_XBUTTON2_NONE;
        private RadioButton radioButton_XBUTTON2_UP;
        private RadioButton radioButton_XBUTTON2_DOWN;
        private RadioButton radioButton_XBUTTON2_MUTE;
        private FlowLayoutPanel flowLayoutPanel4;
        private FlowLayoutPanel flowLayoutPanel5;
        private TabPage tabPage_mouse;
        private Label label10;
        private RadioButton radioButton_personalroom;
        private RadioButton radioButton_publicroom;
        private RadioButton radioButton_silentplace;
        private FlowLayoutPanel flowLayoutPanel6;
        private Label label11;
        private IntegerInput integerInput_publicvolumelimit;
        private SwitchButton switchButton_muteinsilentplace;
        private FlowLayoutPanel flowLayoutPanel7;
        private TabPage tabPage_place;
        private SwitchButton switchButton_LowPowerWarnning;
        private Label label12;
        private IntegerInput integerInput_lowpowerlevel;
        private Label label13;
        private IntegerInput integerInput_lowpower_frequence;
        private SwitchButton switchButton_ShowWhenPowerlinechanged;
        private SwitchButton switchButton_AtuoShutdown;
        private Label label14;
        private IntegerInput integerInput_shutdownlevel;
        private Label label15;
        private IntegerInput integerInput_CountdownSeconds;
        private FlowLayoutPanel flowLayoutPanel8;
        private TabPage tabPage_power;
        private Label label16;
        private ListView listView_MainInfoFrm_style;
        private Label label17;
        private Slider slider_maintransparent;
        private Label label18;
        private CheckBoxX checkBoxX_main_c;
        private CheckBoxX checkBoxX_main_b;
        private CheckBoxX checkBoxX_main_rb;
        private CheckBoxX checkBoxX_main_custom;
        private IntegerInput integerInput_mainfrm_X;
        private IntegerInput integerInput_mainfrm_Y;
        private FlowLayoutPanel flowLayoutPanel9;
        private FlowLayoutPanel flowLayoutPanel10;
        private TabPage tabPage_info;
        private Label label19;
        private RadioButton radioButton_capshow;
        private RadioButton radioButton_capdontshow;
        private RadioButton radioButton_capshowinS;
        private IntegerInput integerInput_capshowtime;
        private FlowLayoutPanel flowLayoutPanel11;
        private Label label20;
        private RadioButton radioButton_numshow;
        private RadioButton radioButton_numdontshow;
        private RadioButton radioButton_numshowinS;
        private IntegerInput integerInput_numshowtime;
        private FlowLayoutPanel flowLayoutPanel12;
        private Label label21;
        private ListView listView_KeyStateFrm_style;
        private Label label22;
        private Slider slider_keystatetransparent;
        private Label label23;
        private CheckBoxX checkBoxX_key_c;
        private CheckBoxX checkBoxX_key_b;
        private CheckBoxX checkBoxX_key_rb;
        private CheckBoxX checkBoxX_key_custom;
        private IntegerInput integerInput_keystate_X;
        private IntegerInput integerInput_keystate_Y;
        private FlowLayoutPanel flowLayoutPanel13;
        private FlowLayoutPanel flowLayoutPanel14;
        private TabPage tabPage_keystate;
        private SwitchButton switchButton_ON_1;
        private DateTimePicker dateTimePicker_T1;
        private ComboBox comboBox_TASK1;
        private SwitchButton switchButton_ON_2;
        private DateTimePicker dateTimePicker_T2;
        private ComboBox comboBox_TASK2;
        private SwitchButton switchButton_ON_3;
        private DateTimePicker dateTimePicker_T3;
        private ComboBox comboBox_TASK3;
        private SwitchButton switchButton_ON_4;
        private DateTimePicker dateTimePicker_T4;
        private ComboBox comboBox_TASK4;
        private TableLayoutPanel tableLayoutPanel_task;
        private TabPage tabPage_task;
        private Label label39;
        private LinkLabel linkLabel1;
        private Label label24;
        private Label label25;
        private FlowLayoutPanel flowLayoutPanel15;
        private TabPage tabPage_about;
        private TabControl tabControl1;
        private Button button_save;
        private Button button_default;
        private Button button_close;
        private ToolTip toolTip1;
    }
}
