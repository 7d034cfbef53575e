// A small working stand-in for the ObjectListView list of BrightIdeasSoftware, which no package
// registry here serves. It is a plain ListView in Details view that shows one row per model
// object, fills the cells from property paths or getters, keeps a check box bound to a bool
// property, filters, and groups rows by the last clicked column. Groups are shown as header rows
// of their own, since Mono's ListView draws no groups in the Details view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
	public delegate object AspectGetterDelegate(object rowObject);

	public interface IModelFilter
	{
		bool Filter(object modelObject);
	}

	public class OLVColumn : ColumnHeader
	{
		public string AspectName { get; set; }
		public string ImageAspectName { get; set; }
		public AspectGetterDelegate AspectGetter;
	}

	/// <summary>A row. A group's header row holds no model and has its HeaderGroup set.</summary>
	public class OLVListItem : ListViewItem
	{
		public object RowObject { get; set; }
		internal OLVGroup HeaderGroup;
	}

	public class OLVGroup
	{
		public string Header { get; set; }
		public string Task { get; set; }
		public List<OLVListItem> Items { get; } = new List<OLVListItem>();
	}

	public class CreateGroupsEventArgs : EventArgs
	{
		public List<OLVGroup> Groups { get; internal set; }
	}

	public class GroupTaskClickedEventArgs : EventArgs
	{
		public OLVGroup Group { get; internal set; }
	}

	public class TextMatchFilter : IModelFilter
	{
		private ObjectListView olv;
		private string text;

		public static TextMatchFilter Contains(ObjectListView olv, string text)
		{
			return new TextMatchFilter { olv = olv, text = text };
		}

		public bool Filter(object modelObject)
		{
			if (string.IsNullOrEmpty(text))
				return true;
			return olv.Columns.OfType<OLVColumn>().Any(column =>
				olv.GetCellText(column, modelObject).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0);
		}
	}

	public class ObjectListView : ListView, ISupportInitialize
	{
		private static readonly byte[] Magic = { (byte)'O', (byte)'L', (byte)'V', (byte)'1' };
		private List<object> objects = new List<object>();
		private IModelFilter modelFilter;
		private OLVColumn sortColumn;
		private bool descending;
		private bool rebuilding;
		private bool settingCheck;
		private Font headerFont;

		/// <summary>Owner drawn only so that group header rows span the whole width and show no check box.</summary>
		public ObjectListView()
		{
			OwnerDraw = true;
		}

		public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
		/// <summary>
		/// Nothing in this stub reads CellEditUseWholeCell, ShowCommandMenuOnRightClick,
		/// UseFilterIndicator or UseFiltering; they are only stored. In ObjectListView they change
		/// cell editing, the header's right-click menu, the filter indicator and whether filtering
		/// applies.
		/// </summary>
		public bool CellEditUseWholeCell { get; set; }
		public bool ShowCommandMenuOnRightClick { get; set; }
		public bool UseFilterIndicator { get; set; }
		public bool UseFiltering { get; set; }
		public bool ShowItemCountOnGroups { get; set; }
		public string CheckedAspectName { get; set; }

		public event EventHandler SelectionChanged;
		public event EventHandler<CreateGroupsEventArgs> AboutToCreateGroups;
		public event EventHandler<GroupTaskClickedEventArgs> GroupTaskClicked;

		/// <summary>
		/// Setting a filter rebuilds the rows at once, whatever UseFiltering holds, unlike
		/// ObjectListView, which applies ModelFilter only while UseFiltering is true.
		/// </summary>
		public IModelFilter ModelFilter
		{
			get { return modelFilter; }
			set { modelFilter = value; BuildGroups(); }
		}

		/// <summary>
		/// This has only a getter, unlike ObjectListView, where SelectedObjects and SelectedObject
		/// can also be set to select rows.
		/// </summary>
		public IList SelectedObjects
		{
			get
			{
				return SelectedItems.OfType<OLVListItem>().Where(i => i.HeaderGroup == null).Select(i => i.RowObject).ToList();
			}
		}

		public object SelectedObject
		{
			get
			{
				IList selected = SelectedObjects;
				return selected.Count == 1 ? selected[0] : null;
			}
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}

		public void SetObjects(IEnumerable modelObjects)
		{
			objects = modelObjects == null ? new List<object>() : modelObjects.Cast<object>().ToList();
			BuildGroups();
		}

		public void RemoveObjects(ICollection modelObjects)
		{
			foreach (object model in modelObjects)
				objects.Remove(model);
			BuildGroups();
		}

		/// <summary>
		/// The index counts the group header rows too, and those give null, unlike ObjectListView,
		/// whose groups take no item index.
		/// </summary>
		public object GetModelObject(int index)
		{
			if (index < 0 || index >= Items.Count)
				return null;
			var item = Items[index] as OLVListItem;
			return item == null ? null : item.RowObject;
		}

		public void RefreshObject(object modelObject)
		{
			foreach (OLVListItem item in Items.OfType<OLVListItem>().Where(i => i.HeaderGroup == null && Equals(i.RowObject, modelObject)).ToList())
				FillRow(item);
		}

		/// <summary>Groups and sorts the shown rows again by the group column.</summary>
		public void BuildGroups()
		{
			List<OLVColumn> columns = Columns.OfType<OLVColumn>().ToList();
			OLVColumn key = columns.Contains(sortColumn) ? sortColumn : columns.FirstOrDefault();
			List<object> selected = SelectedObjects.Cast<object>().ToList();
			var groups = new List<OLVGroup>();
			foreach (var grouping in objects.Where(m => modelFilter == null || modelFilter.Filter(m))
				.GroupBy(m => GetCellText(key, m)))
			{
				var group = new OLVGroup { Header = grouping.Key };
				group.Items.AddRange(grouping.Select(model => new OLVListItem { RowObject = model }));
				groups.Add(group);
			}
			groups.Sort((a, b) => StringComparer.CurrentCultureIgnoreCase.Compare(a.Header, b.Header) * (descending ? -1 : 1));
			if (AboutToCreateGroups != null)
				AboutToCreateGroups(this, new CreateGroupsEventArgs { Groups = groups });
			if (headerFont == null)
				headerFont = new Font(Font, FontStyle.Bold);
			rebuilding = true;
			BeginUpdate();
			try
			{
				Items.Clear();
				foreach (OLVGroup group in groups)
				{
					var header = new OLVListItem { HeaderGroup = group, Font = headerFont, BackColor = SystemColors.ControlLight };
					header.Text = string.Join("  -  ", new[] { (group.Header + (ShowItemCountOnGroups ? " (" + group.Items.Count + ")" : "")).Trim(), group.Task }
						.Where(part => !string.IsNullOrEmpty(part)));
					Items.Add(header);
					foreach (OLVListItem row in group.Items)
					{
						FillRow(row);
						Items.Add(row);
						row.Selected = selected.Contains(row.RowObject);
					}
				}
			}
			finally
			{
				EndUpdate();
				rebuilding = false;
			}
			OnSelectionChanged();
		}

		/// <summary>Saves the widths of all columns (by their index in AllColumns) and the group column.</summary>
		public byte[] SaveState()
		{
			using (var stream = new MemoryStream())
			using (var writer = new BinaryWriter(stream))
			{
				writer.Write(Magic);
				writer.Write(AllColumns.Count);
				foreach (OLVColumn column in AllColumns)
					writer.Write(column.Width);
				writer.Write(AllColumns.IndexOf(sortColumn));
				writer.Write(descending);
				writer.Flush();
				return stream.ToArray();
			}
		}

		/// <summary>Returns false and changes nothing for an empty or foreign state.</summary>
		public bool RestoreState(byte[] state)
		{
			if (state == null || state.Length < Magic.Length || !state.Take(Magic.Length).SequenceEqual(Magic))
				return false;
			int[] widths;
			int sortIndex;
			bool sortDescending;
			try
			{
				using (var reader = new BinaryReader(new MemoryStream(state, Magic.Length, state.Length - Magic.Length)))
				{
					int count = reader.ReadInt32();
					if (count < 0 || count > 1000)
						return false;
					widths = new int[count];
					for (int i = 0; i < count; i++)
						widths[i] = reader.ReadInt32();
					sortIndex = reader.ReadInt32();
					sortDescending = reader.ReadBoolean();
				}
			}
			catch (EndOfStreamException)
			{
				return false;
			}
			for (int i = 0; i < widths.Length && i < AllColumns.Count; i++)
				AllColumns[i].Width = widths[i];
			sortColumn = sortIndex >= 0 && sortIndex < AllColumns.Count ? AllColumns[sortIndex] : null;
			descending = sortDescending;
			BuildGroups();
			return true;
		}

		internal string GetCellText(OLVColumn column, object model)
		{
			if (column == null)
				return "";
			object value = column.AspectGetter != null ? column.AspectGetter(model) : GetAspect(model, column.AspectName);
			return value == null ? "" : value.ToString();
		}

		private void FillRow(OLVListItem row)
		{
			object model = row.RowObject;
			List<OLVColumn> columns = Columns.OfType<OLVColumn>().ToList();
			row.Text = columns.Count > 0 ? GetCellText(columns[0], model) : "";
			while (row.SubItems.Count > 1)
				row.SubItems.RemoveAt(1);
			foreach (OLVColumn column in columns.Skip(1))
				row.SubItems.Add(GetCellText(column, model));
			OLVColumn imageColumn = columns.FirstOrDefault(c => !string.IsNullOrEmpty(c.ImageAspectName));
			object image = imageColumn == null ? null : GetAspect(model, imageColumn.ImageAspectName);
			row.ImageKey = image == null ? "" : image.ToString();
			settingCheck = true;
			try
			{
				row.Checked = GetModelChecked(model);
			}
			finally
			{
				settingCheck = false;
			}
		}

		private bool GetModelChecked(object model)
		{
			object value = GetAspect(model, CheckedAspectName);
			return value is bool && (bool)value;
		}

		/// <summary>Reads a path of public properties or fields, such as "FileType.ProgID"; null when any step is null or missing.</summary>
		private static object GetAspect(object model, string path)
		{
			if (string.IsNullOrEmpty(path))
				return null;
			foreach (string name in path.Split('.'))
			{
				if (model == null)
					return null;
				try
				{
					PropertyInfo property = FindProperty(model.GetType(), name);
					FieldInfo field = model.GetType().GetField(name);
					if (property != null)
						model = property.GetValue(model, null);
					else if (field != null)
						model = field.GetValue(model);
					else
						return null;
				}
				catch (TargetInvocationException)
				{
					return null;
				}
			}
			return model;
		}

		/// <summary>The most derived public instance property of that name, so one hidden by "new" is skipped.</summary>
		private static PropertyInfo FindProperty(Type type, string name)
		{
			for (; type != null; type = type.BaseType)
			{
				PropertyInfo property = type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
					.FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0);
				if (property != null)
					return property;
			}
			return null;
		}

		/// <summary>Sets the checked aspect through its public setter, if the model has one and takes the value.</summary>
		private void SetModelChecked(object model, bool value)
		{
			if (model == null || string.IsNullOrEmpty(CheckedAspectName))
				return;
			try
			{
				PropertyInfo property = FindProperty(model.GetType(), CheckedAspectName);
				FieldInfo field = model.GetType().GetField(CheckedAspectName);
				if (property != null && property.GetSetMethod() != null)
					property.SetValue(model, value, null);
				else if (field != null && field.FieldType == typeof(bool) && !field.IsInitOnly)
					field.SetValue(model, value);
			}
			catch (Exception exception) when (exception is TargetInvocationException || exception is ArgumentException ||
				exception is MethodAccessException)
			{
			}
		}

		/// <summary>Hands a user's check to the model, and puts the box back where the model refuses it.</summary>
		protected override void OnItemChecked(ItemCheckedEventArgs e)
		{
			var item = e.Item as OLVListItem;
			if (!settingCheck && !rebuilding && item != null)
			{
				if (item.HeaderGroup == null)
					SetModelChecked(item.RowObject, item.Checked);
				else if (IsHandleCreated && GetItemAt(PointToClient(MousePosition).X, PointToClient(MousePosition).Y) == item)
					// On Mono a click on a header row's hidden box raises no MouseClick, so it counts as a click on the row.
					BeginInvoke(new Action(() =>
					{
						if (item.ListView == this)
							OnGroupTaskClicked(item.HeaderGroup);
					}));
				bool value = GetModelChecked(item.RowObject);
				if (item.Checked != value)
				{
					settingCheck = true;
					try
					{
						item.Checked = value;
					}
					finally
					{
						settingCheck = false;
					}
				}
			}
			base.OnItemChecked(e);
		}

		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			base.OnColumnClick(e);
			var column = Columns[e.Column] as OLVColumn;
			descending = column == sortColumn && !descending;
			sortColumn = column;
			BuildGroups();
		}

		/// <summary>
		/// Any left click on a group's header row raises GroupTaskClicked, unlike ObjectListView,
		/// which raises it only for a click on the group's task link.
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (e.Button != MouseButtons.Left)
				return;
			var item = GetItemAt(e.X, e.Y) as OLVListItem;
			if (item != null && item.HeaderGroup != null)
				OnGroupTaskClicked(item.HeaderGroup);
		}

		private void OnGroupTaskClicked(OLVGroup group)
		{
			if (GroupTaskClicked != null)
				GroupTaskClicked(this, new GroupTaskClickedEventArgs { Group = group });
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (!rebuilding)
				OnSelectionChanged();
		}

		private void OnSelectionChanged()
		{
			if (SelectionChanged != null)
				SelectionChanged(this, EventArgs.Empty);
		}

		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
		}

		/// <summary>A group's header row is drawn in one piece over the whole width; other rows as usual.</summary>
		protected override void OnDrawItem(DrawListViewItemEventArgs e)
		{
			var item = e.Item as OLVListItem;
			if (item == null || item.HeaderGroup == null)
			{
				e.DrawDefault = true;
				return;
			}
			var bounds = new Rectangle(e.Bounds.X, e.Bounds.Y, Math.Max(e.Bounds.Width, ClientSize.Width - e.Bounds.X), e.Bounds.Height);
			e.Graphics.FillRectangle(item.Selected ? SystemBrushes.Highlight : SystemBrushes.ControlLight, bounds);
			bounds.X += 4;
			TextRenderer.DrawText(e.Graphics, item.Text, headerFont ?? Font, bounds,
				item.Selected ? SystemColors.HighlightText : SystemColors.ControlText,
				TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}

		protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
		{
			var item = e.Item as OLVListItem;
			e.DrawDefault = item == null || item.HeaderGroup == null;
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			headerFont = null;
		}
	}
}
