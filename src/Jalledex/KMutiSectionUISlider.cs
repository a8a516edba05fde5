/*
 * Shows a value from 0 to 1 as stacked bars. The value setter splits the value into a section
 * index and a fill within that section, then colours the bar by section. It also shows the section
 * number on a child label named pb-section. SetSectionNum sets the section count and width, and
 * values are divided by that width.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Jalledex
{
    [ExecuteInEditMode]
    public class KMutiSectionUISlider : UISlider
    {
        public int mSectionNum = 1;
        public int mCurSectionIndex = 0;
        private float mSectionValue = 1f;
        public List<Color> Colors = new List<Color>();

        private UILabel sectionLabel;

        public void AddColorInt(int ColorInt)
        {
            // The int's bits are reinterpreted as unsigned for the ARGB conversion, so negative
            // values keep their high byte.
            AddColor(KUtil.Int2ARGB(unchecked((uint)ColorInt)));
        }

        public void AddColor(Color color)
        {
            Colors.Add(color);
        }

        public void SetSectionNum(int num)
        {
            mSectionNum = num;
            mSectionValue = 1 / ((float)num);
            if (sectionLabel == null)
            {
                var labelTran = transform.FindChild("pb-section");
                sectionLabel = labelTran.GetComponent<UILabel>();
            }

            sectionLabel.text = "X" + mSectionNum;
        }

        private int lastSectionIndex = -1;
        public override float value
        {
            get
            {
                return base.value;
            }
            set
            {
                // For example, with 3 sections and value 0.5, the section width is 0.333, the
                // index is 1 and the fill is 0.5. At value 1.0 the last section is full.
                float fillPercent = value % mSectionValue / mSectionValue;
                mCurSectionIndex = (int)(value / mSectionValue);
                if (mCurSectionIndex >= mSectionNum)
                {
                    mCurSectionIndex = mSectionNum - 1;
                    fillPercent = 1;
                }
                // Colours change only when the section changes. The foreground cycles through
                // Colors, and the background is the previous section's colour, black for the first
                // section. With three colours, section 4 gets Colors[1] on Colors[0], and section
                // 3 gets Colors[0] on Colors[2].
                if (Colors.Count > 0 && lastSectionIndex != mCurSectionIndex)
                {
                    lastSectionIndex = mCurSectionIndex;
                    int fgIndex = mCurSectionIndex % Colors.Count;
                    int bgIndex = fgIndex - 1;
                    Color fgColor = Colors[fgIndex];
                    Color bgColor = mCurSectionIndex == 0 ? Color.black : Colors[bgIndex < 0 ? Colors.Count - 1 : bgIndex];

                    mFG.color = fgColor;
                    mBG.color = bgColor;
                    if (sectionLabel != null)
                    {    
                        sectionLabel.text = "X" + (mCurSectionIndex + 1);
                    }
                }

                // A zero value shows X0. The child is looked up directly, so this works even
                // before SetSectionNum has cached the label.
                if (value == 0)
                {
                    var sectionTran = transform.FindChild("pb-section");
                    if (sectionTran != null)
                        sectionTran.GetComponent<UILabel>().text = "X0";
                }

                base.value = fillPercent;

            }
        }


    }
}
