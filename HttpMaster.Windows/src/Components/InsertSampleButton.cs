/*
 * Builds a button that shows a menu with one item per request body type in GlobalValues and raises
 * DataInsert with the chosen type. The menu is built once in the constructor, so it lists the body
 * types present at construction; each click on the button opens it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Images;

namespace HttpMaster.Windows.Components
{
    internal class InsertSampleButton : BaseButton
    {
        private readonly ThemedContextMenuStrip _actionStrip; 

         public InsertSampleButton()
        {
            _actionStrip = new ThemedContextMenuStrip();
            foreach (var bodyType in GlobalValues.RequestBodyTypes)
            {
                var menuItem = new AppToolStripMenuItem
                                   {
                                       Text = bodyType.Name,
                                       Tag = bodyType.Id,
                                       Image = Icons.GetImageFromResourceIcon(@"insertSampleBody")
                                   };
                // Each item's Tag holds its body type Id, which the handler casts back to
                // RequestBodyTypeEnum; nothing is raised when DataInsert has no subscriber.
                menuItem.MenuClickEvent += (sender, e) => DataInsert?.Invoke(sender, (GlobalValues.RequestBodyTypeEnum)((AppToolStripMenuItem)sender).Tag);
                _actionStrip.Items.Add(menuItem);
            }
        }

        public event EventHandler<GlobalValues.RequestBodyTypeEnum> DataInsert;

        protected override void OnClick(EventArgs e)
        {
            // Point (0, Height) anchors the menu at the button's bottom-left corner, directly
            // beneath it.
            _actionStrip.Show(this, new Point(0, Height));
            base.OnClick(e);
        }
    }
}
