// 替身：DevComponents.DotNetBar 控件库（商业库，没有可用的包）。
// SettingForm 用到的几个控件，各是一个很薄的 WinForms 控件，只含被调用的成员。
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>开关按钮：Value 为开或关。</summary>
    public class SwitchButton : CheckBox
    {
        public bool Value { get { return Checked; } set { Checked = value; } }
    }

    /// <summary>滑块：Value 在 Minimum 到 Maximum 之间。</summary>
    public class Slider : TrackBar
    {
    }

    /// <summary>选择框：同一容器中的选择框互相排斥，如单选按钮。</summary>
    public class CheckBoxX : RadioButton
    {
    }
}

namespace DevComponents.Editors
{
    /// <summary>整数输入框：Value 在 MinValue 到 MaxValue 之间。</summary>
    public class IntegerInput : NumericUpDown
    {
        public int MinValue { get { return (int)Minimum; } set { Minimum = value; } }

        public int MaxValue { get { return (int)Maximum; } set { Maximum = value; } }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
    }
}
