/*
 * Shows one property at a time out of a dictionary of named bindings: a combo box lists the
 * entries, and a text box edits the selected entry's binding. On its first load inside a
 * ShapeWindow, it fills the list and preselects an entry, using the window's FirstFilled flag.
 * Each later selection change writes the previous binding back to its source and then rebinds the
 * text box. Hidden or suspended rows collapse instead.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Shapes;
using GarbeVia.BusinessLayer;
using GarbeVia.PresentationLayer.Windows;
using System.ComponentModel;

namespace GarbeVia.PresentationLayer.Components
{
	/// <summary>
	/// Interaction logic for ShapeWindowMultiPropertyRow.xaml
	/// </summary>
	public partial class ShapeWindowMultiPropertyRow : UserControl
	{
		Binding dataBinding;
		Type targetShape;
		bool isLoaded;

		BindingExpressionBase lastBinding;

		public ShapeWindowMultiPropertyRow()
		{
			this.InitializeComponent();
		}

		public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
		public static DependencyProperty TextProperty = DependencyProperty.RegisterAttached("Text", typeof(string),
			typeof(ShapeWindowMultiPropertyRow), new FrameworkPropertyMetadata() { DefaultValue = null });

		public PropertyDictionary Values { get => values; set => values = value; }

		public bool Suspend { get => suspend; set => suspend = value; }

		public static DependencyProperty ShapeProperty = DependencyProperty.RegisterAttached("Shape", typeof(ShapeBase),
			typeof(ShapeWindowMultiPropertyRow), new FrameworkPropertyMetadata());

		public ShapeBase Shape { get => shape; set => shape = value; }

		public Binding DataBinding
		{
			get { return dataBinding ?? (dataBinding = new Binding()); }
			set { dataBinding = value; }
		}

		public Type TargetShape
		{
			get
			{
				return targetShape;
			}
			set
			{
				(this.Resources["implementsConverter"] as PresentationLayer.Converters.IsShapeValueConverter).Target = value;
				targetShape = value;
			}
		}

		private void control_Loaded(object sender, RoutedEventArgs e)
		{
			var parent = UIHelper.TryFindParent<ShapeWindow>(this);
			if (parent == null)
				return;

			parent.FirstFilled = false;

			//Just setup the ItemSource once if loaded repeatedly!
			if (isLoaded)
				return;

			// isLoaded stays false on this path, so a later Loaded event runs these checks again.
			if (this.Visibility == System.Windows.Visibility.Hidden || this.Suspend)
			{
				this.Visibility = Visibility.Collapsed;
				this.Suspend = true;
			}
			else
			{
				// firstBinded ends as the index to select. For entries [A with no binding, B bound
				// to "5"], A sets it to 0, and B, being filled while FirstFilled is false, moves
				// it to 1, so B is selected.
				int firstBinded = -1;
				int pseudoindex = 0;

				foreach (var item in Values)
				{
					propertybox.Items.Add(item);

					//if index is empty yet
					if (item.Value.Value == null)
					{
						//if no other empty binding has been detected yet
						if (firstBinded == -1)
							firstBinded = pseudoindex;
					}
					else
					{
						//Search for first binding which have value and select it
						this.valuebox.SetBinding(TextBox.TextProperty, item.Value.Value);
						// Binding the text box to each bound entry in turn is how the current
						// value is read; a value of "0" or empty text counts as unfilled.
						var val = this.valuebox.GetValue(TextBox.TextProperty);

						if (val != null && val.ToString() != "0" && val.ToString() != "")
						{
							if (!parent.FirstFilled)
							{
								firstBinded = pseudoindex;
								parent.FirstFilled = true;
							}
							else
							{
								parent.FirstFilled = false;
							}
						}
					}

					// Counts every entry, with or without a binding, so it stays the entry's index
					// in propertybox.Items.
					pseudoindex++;
				}

				if (propertybox.Items.Count != 0)
				{
					//if only empty bindings are in list, select first
					if (firstBinded == -1)
						firstBinded = 0;

					// Setting SelectedIndex raises PropertyboxChanged, which binds the text box to
					// the chosen entry; lastBinding is still null then, so nothing is written
					// back.
					this.propertybox.SelectedIndex = firstBinded;
				}

				isLoaded = true;
			}
		}

		private void PropertyboxChanged(object sender, SelectionChangedEventArgs e)
		{
			if (propertybox.SelectedIndex != -1 && !DesignerProperties.GetIsInDesignMode(this))
			{
				//Reset all pending edits, that has not got saved automatically!
				this.valuebox.SetValue(TextBox.TextProperty, "0");

				if (lastBinding != null)
					lastBinding.UpdateSource();

				var binding = ((KeyValuePair<string, BindingContainer>)this.propertybox.SelectedItem).Value.Value;

				// An entry without a binding leaves the text box showing "0" and disabled, while
				// lastBinding keeps pointing at the earlier binding.
				if (binding == null)
				{
					this.valuebox.IsEnabled = false;
				}
				else
				{
					this.valuebox.IsEnabled = true;
					// The new expression is remembered so the next selection change can push its
					// text back to the source before switching.
					lastBinding = this.valuebox.SetBinding(TextBox.TextProperty, binding);
				}
			}
		}

		PropertyDictionary values;

		bool suspend;

		ShapeBase shape;
	}
}
