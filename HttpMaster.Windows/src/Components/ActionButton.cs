/*
 * Puts a drop-down action menu behind a button. The constructor builds an ActionToolStrip and
 * re-raises its OpenUrlBuilder request, the setter-only properties push settings into that strip,
 * and a click shows the strip as a menu. Callers must assign ActionTextBox before calling
 * CreateActions, so the strip knows which field to act on.
 */
using System;
using System.Drawing;
using HttpMaster.Windows.Other;

using HttpMaster.Images;

namespace HttpMaster.Windows.Components
{
    internal class ActionButton : BaseButton
    {
        #region Fields

        private readonly ActionToolStrip _actionStrip;
        private IActionField _actionField;

        #endregion

        #region Constructors


        public ActionButton()
        {
            _actionStrip = new ActionToolStrip();
            // Re-raises the strip's event through this button's own OpenUrlBuilder and keeps the
            // strip's sender, so owners subscribe on the button only.
            _actionStrip.OpenUrlBuilder += (sender, args) =>
            {
                OpenUrlBuilder?.Invoke(sender, args);
            };
        }

        #endregion

        #region Events

        public event EventHandler OpenUrlBuilder;

        #endregion

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // ImageName and TooltipText are read only here, so they must be set before the control
            // is created; unset or blank values fall back to the default tools icon and tools
            // text.
            var imageName = string.IsNullOrWhiteSpace(ImageName) ? "textTools" : ImageName;
            Image = Icons.GetImageFromResourceIcon(imageName);

            var toolTipText = string.IsNullOrWhiteSpace(TooltipText) ? HttpMaster.Texts.FormStrings.stringTools : TooltipText;
            SetToolTip(toolTipText);
        }

        #region Properties

        public IActionField ActionTextBox
        {
            set
            {
                _actionField = value;
                _actionStrip.AssociatedActionField = _actionField;
                // Keeps the selection highlighted while the menu holds focus, so the user still
                // sees what menu actions will work on; the assigned value must not be null because
                // it is dereferenced here.
                _actionField.HideSelected = false;
            }
        }

        public string ImageName { get; set; }

        public string TooltipText { get; set; }

        public string RequestEncoding { set { _actionStrip.RequestEncoding = value; } }

        public bool IgnoreLineBreaks { set { _actionStrip.IgnoreLineBreaks = value; } }

        public bool ShowWordWrap { set { _actionStrip.ShowWordWrap = value; } }

        public bool ShowUrlBuilder { set { _actionStrip.ShowUrlBuilder = value; } }

        #endregion

        public void CreateActions()
        {
            _actionStrip.CreateActions();
        }
        
        protected override void OnClick(EventArgs e)
        {
            this.ShowActionMenu(_actionStrip);
            base.OnClick(e);
        }
    }
}
