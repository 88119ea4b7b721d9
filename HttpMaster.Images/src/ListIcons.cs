/*
 * Builds one shared 32-bit ImageList of the application's icons and fills it from Icons once, when
 * the class is first used. The order of the Add calls fixes each image's index in the list.
 */
using System.Windows.Forms;

namespace HttpMaster.Images
{
    public static class ListIcons
    {
        static readonly ImageList IconsImageList;

        static ListIcons()
        {
            // The Icons sizes are read at static-construction time, with zero or negative treated
            // as 16 but not written back. Changing the Icons size after this class is first
            // touched does not resize the list.
            int width = Icons.ExactIconWidth <= 0 ? 16 : Icons.ExactIconWidth;
            int height = Icons.ExactIconHeight <= 0 ? 16 : Icons.ExactIconHeight;
            IconsImageList = new ImageList()
            {
                ColorDepth = ColorDepth.Depth32Bit,
                ImageSize = new System.Drawing.Size(width, height),
                TransparentColor = System.Drawing.Color.Transparent
            };

            // Indexes follow this order: projectItem is 0, sortAsc 1, sortDesc 2 and so on up to
            // manageDisplayGroups at 12. Inserting or reordering an entry shifts every later
            // index.
            IconsImageList.Images.Add(Icons.GetImageFromResourceIcon("projectItem"));
            IconsImageList.Images.Add(Icons.GetImageFromResourceIcon("sortAsc"));
            IconsImageList.Images.Add(Icons.GetImageFromResourceIcon("sortDesc"));
            IconsImageList.Images.Add(Icons.GetImageFromResourceIcon("editItem"));
            IconsImageList.Images.Add(Icons.GetImageFromResourceIcon("error"));
            IconsImageList.Images.Add(Icons.GetImageFromResourceIcon("ok"));
            IconsImageList.Images.Add(Icons.GetImageFromResourceIcon("cancel"));
            IconsImageList.Images.Add(Icons.GetImageFromResourceIcon("execution"));
            IconsImageList.Images.Add(Icons.GetImageFromResourceIcon("manageExecutionGroups"));
            IconsImageList.Images.Add(Icons.GetImageFromResourceIcon("newItem"));
            IconsImageList.Images.Add(Icons.GetImageFromResourceIcon("project"));
            IconsImageList.Images.Add(Icons.GetImageFromResourceIcon("executionResults"));
            IconsImageList.Images.Add(Icons.GetImageFromResourceIcon("manageDisplayGroups"));
        }

        /// <summary>
        /// Every access returns the same ImageList instance, built once by the static constructor.
        /// </summary>
        public static ImageList ListImages
        {
            get { return IconsImageList; }
        }
    }
}
