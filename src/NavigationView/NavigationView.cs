/*
 * Two helpers for a menu-style window. NavigationButtons keeps one colour on the chosen button and
 * another on the rest. NavigationControl stacks a list of user controls in one panel and shows one
 * at a time by raising it to the front. The two do not refer to each other, so a caller links them
 * by passing the same position to Highlight and Display.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NavigationView
{
    public class NavigationButtons
    {
        List<Button> buttons;
        System.Drawing.Color defaultColor;
        System.Drawing.Color selectedColor;

        public NavigationButtons(List<Button> buttons, System.Drawing.Color defaultColor, System.Drawing.Color selectedColor)
        {
            this.buttons = buttons;
            this.defaultColor = defaultColor;
            this.selectedColor = selectedColor;

            SetButtonColor();
        }

        void SetButtonColor()
        {
            foreach (Button btn in buttons)
            {
                btn.BackColor = defaultColor;
            }
        }

        /// <summary>
        /// Buttons are compared by reference, so a button outside the list leaves every listed
        /// button in the default colour.
        /// </summary>
        public void Highlight(Button selectedButton)
        {
            foreach (Button button in buttons)
            {
                if (button == selectedButton)
                {
                    selectedButton.BackColor = selectedColor;
                }
                else
                {
                    button.BackColor = defaultColor;
                }
            }
        }
    }

    public class NavigationControl
    {
        public Panel panel;
        List<UserControl> userControlList = new List<UserControl>();

        /// <summary>
        /// The list passed in replaces the field's initial empty list and is kept as given, not
        /// copied.
        /// </summary>
        public NavigationControl(List<UserControl> userControlList, Panel panel)
        {
            this.userControlList = userControlList;
            this.panel = panel;

            AddUserControls();
        }

        /// <summary>
        /// Every control fills the panel and they are added in list order, so they all overlap and
        /// the one at the front is the only one seen.
        /// </summary>
        void AddUserControls()
        {
            for (int i = 0; i < userControlList.Count(); i++)
            {
                userControlList[i].Dock = DockStyle.Fill;
                panel.Controls.Add(userControlList[i]);
            }
        }

        /// <summary>
        /// An index at or above the count is ignored. For example, with three controls, Display(3)
        /// leaves the current control in front.
        /// </summary>
        public void Display(int index)
        {
            if (index < userControlList.Count())
            {
                userControlList[index].BringToFront();     //Display at front
            }
        }
    }
}
