/*
 * Lets the user build a request body as a grid of named elements, filled either by parsing the
 * current body or by reading HTML from a URL or disk file, and composes the new body through
 * RequestBodyBuilder when OK is pressed. RequestBodyType, RequestBody and RequestEncoding must be
 * set before FillUiFromData, because it reads them to parse the existing body. After OK, the
 * caller reads RequestBody and ProjectChanged. Each toolbar action edits grid rows and then calls
 * RefreshActions, which enables buttons from the current selection. The column index constants
 * link grid cells to the column order set in InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Images;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows
{
   public partial class RequestBuildForm : BaseModalForm
   {
      /// <summary>
      /// These indexes must match the order of Columns.AddRange in InitializeComponent (name,
      /// value, type, encode, parameter name); otherwise values land in the wrong cells.
      /// </summary>
      private const int NameColumnIndex = 0;
      private const int ValueColumnIndex = 1;
      private const int TypeColumnIndex = 2;
      private const int EncodeColumnIndex = 3;
      private const int ParameterNameColumnIndex = 4;
      /// <summary>
      /// Mirrors the parameter column's visibility, so the resize handler knows whether that
      /// column's width takes space.
      /// </summary>
      private bool _dynamicParameterCreateSupported;

      /// <summary>
      /// Holds the body type last assigned through the RequestBodyType setter or the combo's
      /// selection handler.
      /// </summary>
      private GlobalValues.RequestBodyTypeEnum _requestBodyType;

      /// <summary>
      /// Set from the parsing builder in FillUiFromData and handed unchanged to the composing
      /// builder in OkClick.
      /// </summary>
      private string _rootElement;

      public RequestBuildForm()
      {
         InitializeComponent();

         browseButton.Image = Icons.GetImageFromResourceIcon("browseFiles");
         parseHtmlButton.Image = Icons.GetImageFromResourceIcon("executeSelected");
         addButton.Image = Icons.GetImageFromResourceIcon("add");
         removeButton.Image = Icons.GetImageFromResourceIcon("delete");
         duplicateButton.Image = Icons.GetImageFromResourceIcon("clone");
         moveDownButton.Image = Icons.GetImageFromResourceIcon("moveDown");
         moveUpButton.Image = Icons.GetImageFromResourceIcon("moveUp");
         removeAllButton.Image = Icons.GetImageFromResourceIcon("removeAll");

         // Items are added in RequestBodyTypes order, so combo index i stands for
         // RequestBodyTypes[i]; the RequestBodyType property relies on this in both directions.
         foreach (RequestBodyType requestBodyType in GlobalValues.RequestBodyTypes)
            requestBodyTypeComboBox.ComboBoxControl.Items.Add(requestBodyType.Name);

         // Gives the URL-encode column a context menu that checks or unchecks that column in every
         // row.
         var selectAllGridColumnContextMenu = new SelectAllGridColumnContextMenu
         {
            SelectAllText = FormStrings.checkAll,
            UnselectAllText = FormStrings.uncheckAll,
            ColumnIndex = EncodeColumnIndex,
            Grid = htmlElementsGrid
         };

         htmlElementsGrid.Columns[EncodeColumnIndex].ContextMenuStrip = selectAllGridColumnContextMenu;
         parameterNameColumn.ToolTipText = FormStrings.createProjectParameterInfo;
      }

      /// <summary>
      /// Parses RequestBody according to RequestBodyType into input elements and appends one row
      /// per element, leaving the parameter-name column empty.
      /// </summary>
      public void FillUiFromData()
      {
         var requestBodyBuilder = new RequestBodyBuilder
         {
            RequestBodyType = RequestBodyType,
            RequestBody = RequestBody,
            Project = AppData.CurrentProject
         };

         requestBodyBuilder.ParseBody();

         foreach (InputElement inputElement in requestBodyBuilder.InputElements)
         {
            int index = htmlElementsGrid.Rows.Add();
            htmlElementsGrid[NameColumnIndex, index].Value = inputElement.ElementName;
            htmlElementsGrid[ValueColumnIndex, index].Value = inputElement.ElementValue;
            htmlElementsGrid[TypeColumnIndex, index].Value = inputElement.ElementType;
            htmlElementsGrid[EncodeColumnIndex, index].Value = inputElement.UrlEncode;
         }

         _rootElement = requestBodyBuilder.RootElement;
         // The most recent source location is put in the box after the recent list is loaded.
         AppProcedures.FillRecentComboBox(AppData.ApplicationSettings.RequestBuildLocations, htmlSourceComboBoxBox);
         htmlSourceComboBoxBox.Text = AppData.ApplicationSettings.RequestBuildLocations.FirstOrDefault();
         if (htmlElementsGrid.Rows.Count > 1)
            htmlElementsGrid.CurrentCell = htmlElementsGrid.Rows[0].Cells[NameColumnIndex];

         // The source box takes the strip's free width from the start, not only after a resize.
         mainToolStrip_Resize(mainToolStrip, EventArgs.Empty);
         // Button states are recomputed once the loaded rows are in place.
         RefreshActions();
      }

      public GlobalValues.RequestBodyTypeEnum RequestBodyType
      {
         // Needs an item to be selected, since the selected index is used directly as a position
         // in RequestBodyTypes.
         get => GlobalValues.RequestBodyTypes[requestBodyTypeComboBox.ComboBoxControl.SelectedIndex].Id;
         set
         {
            _requestBodyType = value;
            // Finds the value's position in the type list; for example, an Id listed third selects
            // index 2, and an Id not in the list gives -1, which clears the selection.
            requestBodyTypeComboBox.ComboBoxControl.SelectedIndex =
               GlobalValues.RequestBodyTypes.Select(x => x.Id).ToList().IndexOf(_requestBodyType);
         }
      }

      public string ContentLocation
      {
         get => htmlSourceComboBoxBox.Text;
         set
         {
            // Writes only into a blank box, so a location already typed by the user is kept.
            if (string.IsNullOrWhiteSpace(htmlSourceComboBoxBox.Text))
               htmlSourceComboBoxBox.Text = value;
         }
      }

      /// <summary>
      /// Passed to both the parsing and the composing builders.
      /// </summary>
      public string RequestEncoding { private get; set; }
      public string RequestBody { get; set; }
      /// <summary>
      /// Copied from the composing builder and stays false when OK is pressed with no named rows.
      /// </summary>
      public bool ProjectChanged { get; private set; }

      /// <summary>
      /// Write-only: it shows or hides the parameter column and reruns the width calculation, so
      /// the value column takes or gives up that space.
      /// </summary>
      public bool DynamicParameterCreateSupported
      {
         set
         {
            parameterNameColumn.Visible = value;
            _dynamicParameterCreateSupported = value;
            htmlElementsGrid_Resize(htmlElementsGrid, EventArgs.Empty);
         }
      }

      /// <summary>
      /// Collects rows that have a non-empty name and checks their optional project parameter
      /// names. Any failed check shows a message and returns without setting DialogResult, so the
      /// dialog stays open. With no named rows, RequestBody is left unchanged and the dialog still
      /// closes with OK.
      /// </summary>
      protected override void OkClick()
      {
         var projectManager = new ProjectManager { CurrentProject = AppData.CurrentProject };

         var inputElements = new List<InputElement>();
         for (int index = 0; index < htmlElementsGrid.Rows.Count; index++)
         {
            if (htmlElementsGrid[NameColumnIndex, index].Value != null &&
                !string.IsNullOrEmpty(htmlElementsGrid[NameColumnIndex, index].Value.ToString()))
            {
               var inputElement = new InputElement
               {
                  ElementName = htmlElementsGrid[NameColumnIndex, index].Value.ToString(),
                  ElementValue = (string)(htmlElementsGrid[ValueColumnIndex, index].Value ?? string.Empty),
                  UrlEncode = Convert.ToBoolean(htmlElementsGrid[EncodeColumnIndex, index].Value)
               };

               inputElements.Add(inputElement);

               // A parameter name made only of whitespace counts as no name; otherwise it is
               // trimmed before it is checked.
               if (htmlElementsGrid[ParameterNameColumnIndex, index].Value != null &&
                   !string.IsNullOrWhiteSpace(htmlElementsGrid[ParameterNameColumnIndex, index].Value.ToString()))
               {
                  string dynamicParameterName =
                     htmlElementsGrid[ParameterNameColumnIndex, index].Value.ToString().Trim();

                  if (!projectManager.IsDynamicDataNameValid(dynamicParameterName))
                  {
                     MessageBox.Show(
                        string.Format(Messages.invalidParsedDynamicParameter, inputElement.ElementName),
                        "HttpMaster",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                     return;
                  }

                  // A name already used as a dynamic header name is rejected outright.
                  if (projectManager.IsDynamicDataNameInUse(dynamicParameterName,
                                                            GlobalValues.DynamicDataTypeEnum.DynamicHeaderName))
                  {
                     MessageBox.Show(
                        string.Format(Messages.parsedParameterAlreadyExists, dynamicParameterName,
                                      inputElement.ElementName),
                        "HttpMaster",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                     return;
                  }

                  // A name already used as a dynamic parameter is accepted and flagged, so the
                  // builder links to that parameter instead.
                  inputElement.ExistingProjectParameterNameSpecified =
                     projectManager.IsDynamicDataNameInUse(dynamicParameterName,
                                                           GlobalValues.DynamicDataTypeEnum.DynamicParameterName);
                  inputElement.DynamicParameterName = dynamicParameterName;
               }
            }
         }

         if (inputElements.Any())
         {
            var requestBodyBuilder = new RequestBodyBuilder
            {
               InputElements = inputElements,
               Project = AppData.CurrentProject,
               RequestEncoding = RequestEncoding,
               RequestBodyType = RequestBodyType,
               RootElement = _rootElement
            };

            // Returns the group of elements sharing a parameter name, or null; the group key is
            // the repeated name shown to the user.
            IGrouping<string, InputElement> duplicatedElements = requestBodyBuilder.CheckForDuplicateParameter();
            if (duplicatedElements != null)
            {
               MessageBox.Show(
                  string.Format(Messages.nonUniqueNames, FormStrings.dynamicParameters.ToLowerInvariant(),
                                duplicatedElements.Key),
                  "HttpMaster",
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Error);
               return;
            }

            // The user must confirm linking to existing parameters; No is the default button and
            // keeps the dialog open.
            if (requestBodyBuilder.AreNamesInUseWithExistingProjectParameters())
            {
               var existingParametersChoice = MessageBox.Show(
                  Messages.connectWithExistingParameters,
                  "HttpMaster",
                  MessageBoxButtons.YesNo,
                  MessageBoxIcon.Question,
                  MessageBoxDefaultButton.Button2);
               if (existingParametersChoice == DialogResult.No)
                  return;
            }

            // Only after all checks pass is the body composed and the results copied out.
            requestBodyBuilder.ComposeBody();
            RequestBody = requestBodyBuilder.RequestBody;
            ProjectChanged = requestBodyBuilder.ProjectChanged;
         }

         DialogResult = DialogResult.OK;
      }

      private void htmlElementsGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
      {
         // Commits each edit at once, so a checkbox click updates the cell value instead of
         // waiting until the cell loses focus.
         htmlElementsGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
      }

      private void browseButton_ButtonClickEvent(object sender, EventArgs e)
      {
         using (var openFileDialog = new OpenFileDialog())
         {
            openFileDialog.Filter = GlobalValues.AllFilesDialogFilter;
            openFileDialog.InitialDirectory =
               InputOutputUtils.GetOpenDialogFolder(AppData.ApplicationSettings.RequestBuildFolder);
            // The chosen path goes into the source box, whose TextChanged enables parsing, and its
            // folder is remembered for the next browse.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
               htmlSourceComboBoxBox.Text = openFileDialog.FileName;
               AppData.ApplicationSettings.RequestBuildFolder = Path.GetDirectoryName(openFileDialog.FileName);
            }
         }
      }

      private void addButton_ButtonClickEvent(object sender, EventArgs e)
      {
         AddNewRow(null);
      }

      private void removeAllButton_ButtonClickEvent(object sender, EventArgs e)
      {
         // With no rows left, RefreshActions disables every row-dependent button.
         htmlElementsGrid.Rows.Clear();
         RefreshActions();
      }

      private void htmlElementsGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
      {
         // Row changes made while focus is elsewhere, such as rows added during a parse, are
         // skipped here; those paths call RefreshActions themselves.
         if (!htmlElementsGrid.Focused)
            return;

         RefreshActions();
      }

      private void removeButton_ButtonClickEvent(object sender, EventArgs e)
      {
         if (htmlElementsGrid.CurrentRow == null)
            return;

         // The index is saved before removal so the selection can stay at the same position.
         int currentIndex = htmlElementsGrid.CurrentRow.Index;

         htmlElementsGrid.Rows.Remove(htmlElementsGrid.CurrentRow);

         if (htmlElementsGrid.Rows.Count > 0)
         {
            // If the removed row was last, the selection moves to the new last row; for example,
            // removing index 4 of 5 rows selects index 3.
            if (currentIndex >= htmlElementsGrid.Rows.Count)
               currentIndex = htmlElementsGrid.Rows.Count - 1;

            htmlElementsGrid.Rows[currentIndex].Cells[NameColumnIndex].Selected = true;
         }
         RefreshActions();
      }

      private void RefreshActions()
      {
         // MultiSelect is off and selection is by cell, so the first selected cell gives the
         // single selected row.
         List<DataGridViewCell> selectedCells = htmlElementsGrid.SelectedCells.Cast<DataGridViewCell>().ToList();
         bool anyRows = htmlElementsGrid.RowCount > 0;
         bool anySelectedRows = selectedCells.Any();

         removeButton.Enabled = anySelectedRows;
         duplicateButton.Enabled = anySelectedRows;
         removeAllButton.Enabled = anyRows;
         // Moving down is disabled on the last row and moving up on row 0; with 3 rows and row 2
         // selected, only Move up is enabled.
         moveDownButton.Enabled = anySelectedRows &&
                                  !selectedCells.First().RowIndex.Equals(htmlElementsGrid.Rows.Count - 1);
         moveUpButton.Enabled = anySelectedRows && !selectedCells.First().RowIndex.Equals(0);
      }

      private void htmlElementsGrid_Resize(object sender, EventArgs e)
      {
         if (htmlElementsGrid.Columns.Count == 0)
            return;

         // The value column gets whatever width the other columns and a scaled margin leave. For
         // example, with a grid width of 1010, a margin of 25, and name, type, encode and
         // parameter widths of 200, 100, 100 and 250, it gets 335.
         htmlElementsGrid.Columns[ValueColumnIndex].Width = htmlElementsGrid.Width - AppProcedures.CalculateScaledSize(25) -
                                                            htmlElementsGrid.Columns[NameColumnIndex].Width -
                                                            htmlElementsGrid.Columns[TypeColumnIndex].Width -
                                                            htmlElementsGrid.Columns[EncodeColumnIndex].Width -
                                                            (_dynamicParameterCreateSupported
                                                               ? htmlElementsGrid.Columns[ParameterNameColumnIndex].Width
                                                               : 0);
      }

      private void requestBodyTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Keeps _requestBodyType in step with the combo's selected position.
         _requestBodyType =
            GlobalValues.RequestBodyTypes.ElementAt(requestBodyTypeComboBox.ComboBoxControl.SelectedIndex).Id;
      }

      private void mainToolStrip_Resize(object sender, EventArgs e)
      {
         // The source box receives the strip's width minus every other item's width and horizontal
         // margin.
         int width = mainToolStrip.DisplayRectangle.Width;

         foreach (ToolStripItem item in mainToolStrip.Items)
         {
            if (item != htmlSourceComboBoxBox)
            {
               width -= item.Width;
               width -= item.Margin.Horizontal;
            }
         }

         // Its own margin is also subtracted, and the result is clamped at 0. For example, 1000
         // minus 600 for the other items minus a margin of 6 gives 394.
         htmlSourceComboBoxBox.Width = Math.Max(0, width - htmlSourceComboBoxBox.Margin.Horizontal);
      }

      private void htmlSourceComboBox_TextChanged(object sender, EventArgs e)
      {
         // Parsing is possible only when the source text is not blank.
         parseHtmlButton.Enabled = !string.IsNullOrWhiteSpace(htmlSourceComboBoxBox.Text);
      }

      private void parseHtmlButton_ButtonClickEvent(object sender, EventArgs e)
      {
         string htmlSourceLocation = htmlSourceComboBoxBox.Text;

         string diskLocation = string.Empty;
         string internetAddress = string.Empty;

         // An existing file path is read from disk; any other text is treated as an internet
         // address, with a scheme prepended.
         if (File.Exists(htmlSourceLocation))
            diskLocation = htmlSourceLocation;
         else
            internetAddress = UrlUtils.PrependUrlScheme(htmlSourceLocation);

         var requestBodyBuilder = new RequestBodyBuilder
         {
            InternetAddress = internetAddress,
            DiskLocation = diskLocation,
            RequestEncoding = RequestEncoding,
            Proxy = AppProcedures.CreateProxyObject(),
            RequestBodyType = RequestBodyType,
            Timeout = AppData.ApplicationSettings.DefaultTimeout
         };

         // A false result means the location could not be read; an empty element list means
         // nothing usable was found.
         if (!requestBodyBuilder.ParseHtml())
         {
            MessageBox.Show(
               Messages.locationCannotBeOpened, "HttpMaster", MessageBoxButtons.OK,
               MessageBoxIcon.Error);
            return;
         }

         if (requestBodyBuilder.InputElements == null || !requestBodyBuilder.InputElements.Any())
         {
            MessageBox.Show(
               Messages.parsedContentNotValid, "HttpMaster", MessageBoxButtons.OK,
               MessageBoxIcon.Error);
            return;
         }

         // Moves focus out of the grid so that RowEnter ignores the rows added below;
         // RefreshActions runs once afterwards.
         mainToolStrip.Focus();

         // Parsed rows are appended after the existing rows, not put in place of them.
         foreach (InputElement insertedElement in requestBodyBuilder.InputElements)
         {
            int index = htmlElementsGrid.Rows.Add();
            htmlElementsGrid[NameColumnIndex, index].Value = insertedElement.ElementName;
            // An element with several values shows them joined by commas.
            htmlElementsGrid[ValueColumnIndex, index].Value = string.Join(",", insertedElement.ElementValues.ToArray());
            htmlElementsGrid[TypeColumnIndex, index].Value = insertedElement.ElementType;
            htmlElementsGrid[EncodeColumnIndex, index].Value = insertedElement.UrlEncode;
         }

         AppProcedures.RefreshRecentList(htmlSourceLocation, AppData.ApplicationSettings.RequestBuildLocations);
         AppProcedures.FillRecentComboBox(AppData.ApplicationSettings.RequestBuildLocations, htmlSourceComboBoxBox);

         RefreshActions();

         // Puts the parsed location back only if refilling the recent list left the box blank.
         ContentLocation = htmlSourceLocation;
      }

      private void htmlSourceComboBox_KeyDown(object sender, KeyEventArgs e)
      {
         // Enter in the source box starts a parse when one is possible, and the key press is
         // suppressed so it goes no further.
         if (e.KeyData.Equals(Keys.Enter) && parseHtmlButton.Enabled)
         {
            parseHtmlButton_ButtonClickEvent(parseHtmlButton, EventArgs.Empty);
            e.SuppressKeyPress = true;
         }
      }

      private void htmlSourceComboBox_Leave(object sender, EventArgs e)
      {
         // Restores OK as the form's Enter key target once focus leaves the source box.
         AcceptButton = okButton;
      }

      private void htmlSourceComboBox_Enter(object sender, EventArgs e)
      {
         // While the source box has focus, Enter must parse instead of confirming the form, so the
         // accept button is cleared.
         AcceptButton = null;
      }

      private void duplicateButton_ButtonClickEvent(object sender, EventArgs e)
      {
         AddNewRow(htmlElementsGrid.CurrentRow);
      }

      /// <summary>
      /// With no row to clone, it appends a row with type "N/A" and the encode default for the body
      /// type. Otherwise it inserts a copy of every cell, including the parameter name, just below
      /// the source row; cloning row 2 inserts at 3. The new row's name cell then opens for
      /// editing.
      /// </summary>
      private void AddNewRow(DataGridViewRow rowToClone)
      {
         int index;
         if (rowToClone == null)
         {
            index = htmlElementsGrid.Rows.Add();
            htmlElementsGrid[TypeColumnIndex, index].Value = "N/A";
            htmlElementsGrid[EncodeColumnIndex, index].Value = UrlUtils.ShouldUrlEncodeBody(RequestBodyType);
         }
         else
         {
            index = rowToClone.Index + 1;
            htmlElementsGrid.Rows.Insert(index);

            for (int colIndex = 0; colIndex < rowToClone.Cells.Count; colIndex++)
               htmlElementsGrid[colIndex, index].Value = rowToClone.Cells[colIndex].Value;
         }

         htmlElementsGrid.CurrentCell = htmlElementsGrid[NameColumnIndex, index];
         htmlElementsGrid.BeginEdit(false);
         RefreshActions();
      }

      private void MoveRow(GlobalValues.MoveDirectionEnum moveDirection)
      {
         // The grid moves the current row; the button states are then recomputed for its new
         // position.
         htmlElementsGrid.MoveRow(moveDirection);

         RefreshActions();
      }

      private void moveDownButton_ButtonClickEvent(object sender, EventArgs e)
      {
         MoveRow(GlobalValues.MoveDirectionEnum.Down);
      }

      private void moveUpButton_ButtonClickEvent(object sender, EventArgs e)
      {
         MoveRow(GlobalValues.MoveDirectionEnum.Up);
      }
   }
}
