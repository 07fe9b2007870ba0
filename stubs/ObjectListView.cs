// Stands in for ObjectListView (BrightIdeasSoftware), which no registry serves here:
// a Windows Forms ListView in virtual mode where each row shows one object and each
// OLVColumn shows the value of its AspectName (a property or field) read from that object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
        public Rectangle? CellPadding { get; set; }
        public bool FillsFreeSpace { get; set; }

        public string GetStringValue(object rowObject)
        {
            if (rowObject == null || string.IsNullOrEmpty(AspectName))
            {
                return "";
            }
            object value = null;
            // Only a single public property or field name is looked up here; a dotted aspect such
            // as a.b, which ObjectListView follows, gives an empty string in this stub.
            var property = rowObject.GetType().GetProperty(AspectName);
            if (property != null)
            {
                value = property.GetValue(rowObject, null);
            }
            else
            {
                var field = rowObject.GetType().GetField(AspectName);
                if (field != null)
                {
                    value = field.GetValue(rowObject);
                }
            }
            return value == null ? "" : value.ToString();
        }
    }

    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum ColumnSelectBehaviour
        {
            Submenu
        }

        private readonly List<object> objects = new List<object>();

        public ObjectListView()
        {
            AllColumns = new List<OLVColumn>();
            RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(ObjectListView_RetrieveVirtualItem);
        }

        public List<OLVColumn> AllColumns { get; private set; }
        /// <summary>
        /// These settings, like OLVColumn's CellPadding and FillsFreeSpace, are only stored; unlike
        /// ObjectListView, none of them changes row height, filtering, header wrapping or theme
        /// here.
        /// </summary>
        public bool HeaderWordWrap { get; set; }
        public bool IncludeColumnHeadersInCopy { get; set; }
        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }
        public bool ShowImagesOnSubItems { get; set; }
        public bool UseExplorerTheme { get; set; }
        public bool UseFiltering { get; set; }
        public bool UseSubItemCheckBoxes { get; set; }
        public int RowHeight { get; set; }

        public object SelectedObject
        {
            get
            {
                return SelectedIndices.Count > 0 && SelectedIndices[0] < objects.Count ? objects[SelectedIndices[0]] : null;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public int GetItemCount()
        {
            return objects.Count;
        }

        public void AddObject(object modelObject)
        {
            AddObjects(new object[] { modelObject });
        }

        public void AddObjects(ICollection modelObjects)
        {
            if (modelObjects != null)
            {
                foreach (object modelObject in modelObjects)
                {
                    objects.Add(modelObject);
                }
            }
            UpdateRows();
        }

        public void RemoveObject(object modelObject)
        {
            objects.Remove(modelObject);
            SelectedIndices.Clear();
            UpdateRows();
        }

        public void ClearObjects()
        {
            objects.Clear();
            SelectedIndices.Clear();
            UpdateRows();
        }

        public void RefreshObject(object modelObject)
        {
            Invalidate();
        }

        public void RefreshObjects(IList modelObjects)
        {
            Invalidate();
        }

        private void UpdateRows()
        {
            if (VirtualMode)
            {
                VirtualListSize = objects.Count;
            }
            Invalidate();
        }

        private void ObjectListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            object rowObject = e.ItemIndex < objects.Count ? objects[e.ItemIndex] : null;
            ListViewItem item = null;
            foreach (ColumnHeader header in Columns)
            {
                var column = header as OLVColumn;
                string text = column == null ? "" : column.GetStringValue(rowObject);
                if (item == null)
                {
                    item = new ListViewItem(text);
                }
                else
                {
                    item.SubItems.Add(text);
                }
            }
            e.Item = item ?? new ListViewItem("");
        }
    }

    /// <summary>
    /// This class adds nothing, so AddObjects rows show only once VirtualMode is set to true; the
    /// real FastObjectListView works in virtual mode by default.
    /// </summary>
    public class FastObjectListView : ObjectListView
    {
    }
}
