/*
 * Edits one value through a text box bound to DataBinding and shows or hides the row depending on
 * whether that binding resolves. On load it applies the angle or hidden-unit layout, then looks
 * for an enclosing ShapeWindow, SimplifiedRoofShapes or BowWindowWindow, in that order. For the
 * first one found, it checks visibility immediately and again on every PropertyChanged of that
 * window. The three Check methods differ only in the parent type whose Shape is tested against
 * ForbiddenTypes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Shapes;
using GarbeVia.BusinessLayer;
using System.ComponentModel;
using GarbeVia.PresentationLayer.Components.WizardPages.WizardBase;
using GarbeVia.PresentationLayer.Windows;

namespace GarbeVia.PresentationLayer.Components
{
	/// <summary>
	/// Interaction logic for ShapeWindowPropertyRow.xaml
	/// </summary>
	public partial class ShapeWindowPropertyRow : UserControl
	{
		Binding dataBinding;
		string targetInterface;

		public ShapeWindowPropertyRow()
		{
			this.InitializeComponent();
		}

		public void DoFocus()
		{
			this.valuebox.Focus();
		}

		public bool HideUnits { get => hideUnits; set => hideUnits = value; }

		public bool Angle { get => angle; set => angle = value; }

		public bool Suspend { get => suspend; set => suspend = value; }

		public object Shape { get => shape; set => shape = value; }
		public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

		public static DependencyProperty TextProperty = DependencyProperty.RegisterAttached("Text", typeof(string),
			typeof(ShapeWindowPropertyRow), new FrameworkPropertyMetadata() { DefaultValue = null });

		public static DependencyProperty ShapeProperty = DependencyProperty.RegisterAttached("Shape", typeof(object),
			typeof(ShapeWindowPropertyRow), new FrameworkPropertyMetadata());

		public TypeDictionary ForbiddenTypes { get => forbiddenTypes; set => forbiddenTypes = value; }

		private void control_Loaded(object sender, RoutedEventArgs e)
		{
			//Special Case: if Angle property is set, the degree sign in added and customized layout is used
			if (this.Angle)
			{
				this.unit.Margin = new System.Windows.Thickness(0, 5, 8, 0);
				this.unit.Text = "°";
			}

			//Special Case: generally empty unit text, but with fixed white to fill the size of textfield
			if (this.HideUnits)
			{
				// Hidden, unlike Collapsed, keeps the unit's space in the layout.
				this.unit.Visibility = Visibility.Hidden;
			}

			// A row hidden in markup or flagged Suspend is collapsed and never bound, so it takes
			// no space and skips the checks below.
			if (this.Visibility == System.Windows.Visibility.Hidden || this.Suspend)
			{
				this.Visibility = Visibility.Collapsed;
				this.Suspend = true;
			}
			else
			{
				//Controller Binding:
				var result = this.valuebox.SetBinding(TextBox.TextProperty, this.DataBinding);

				//Determine, if parent is ShapeWindow
				var parent = UIHelper.TryFindParent<ShapeWindow>(this);

				//Determine, if parent is SimplifiedRoofShapes
				if (parent == null)
				{
					var parent2 = UIHelper.TryFindParent<SimplifiedRoofShapes>(this);
					if (parent2 == null)
					{
						//Determine, if parent is BowWindowWindow
						var parent3 = UIHelper.TryFindParent<BowWindowWindow>(this);
						// With none of the three windows above it, the row is bound but keeps its
						// visibility and is never re-checked.
						if (parent3 == null) return;

						//if parent is BowWindowWindow
						parent3.PropertyChanged += delegate (object s, PropertyChangedEventArgs a)
						{
							this.Check3(parent3, result);
						};

						//Init
						this.Check3(parent3, result);
					}
					else
					{
						//if parent is SimplifiedRoofShapes
						parent2.PropertyChanged += delegate (object s, PropertyChangedEventArgs a)
						{
							this.Check2(parent2, result);
						};

						//Init
						this.Check2(parent2, result);
					}
				}
				else
				{
					//if parent is ShapeWindow
					parent.PropertyChanged += delegate (object s, PropertyChangedEventArgs a)
					{
						this.Check(parent, result);
					};

					//Init
					this.Check(parent, result);
				}
			}
		}

		private void Check(PresentationLayer.Windows.ShapeWindow parent, BindingExpressionBase result)
		{
			// Status is Active only when the binding path resolved against the current data, so a
			// property the current shape lacks collapses the row.
			this.Visibility = result.Status != BindingStatus.Active ? Visibility.Collapsed : Visibility.Visible;

			if (ForbiddenTypes != null)
			{
				foreach (Type type in ForbiddenTypes)
				{
					// IsAssignableFrom is called on the shape's type, so the row collapses when a
					// listed type is that type or derives from it; listing a subclass therefore
					// also hides the row for its base shape.
					if (parent.Shape.GetType().IsAssignableFrom(type))
						this.Visibility = Visibility.Collapsed;
				}
			}
		}

		private void Check2(SimplifiedRoofShapes parent, BindingExpressionBase result)
		{
			this.Visibility = result.Status != BindingStatus.Active ? Visibility.Collapsed : Visibility.Visible;

			if (ForbiddenTypes != null)
			{
				foreach (Type type in ForbiddenTypes)
				{
					if (parent.Shape.GetType().IsAssignableFrom(type))
						this.Visibility = Visibility.Collapsed;
				}
			}
		}

		private void Check3(Windows.BowWindowWindow parent, BindingExpressionBase result)
		{
			this.Visibility = result.Status != BindingStatus.Active ? Visibility.Collapsed : Visibility.Visible;

			if (ForbiddenTypes != null)
			{
				foreach (Type type in ForbiddenTypes)
				{
					if (parent.Shape.GetType().IsAssignableFrom(type))
						this.Visibility = Visibility.Collapsed;
				}
			}
		}

		/// <summary>
		/// An unset DataBinding becomes an empty Binding, which binds the text box to its
		/// DataContext itself.
		/// </summary>
		public Binding DataBinding
		{
			get { return dataBinding ?? (dataBinding = new Binding()); }
			set { dataBinding = value; }
		}

		/// <summary>
		/// The setter also passes the value to the implementsConverter resource's Target, so the
		/// converter follows this property.
		/// </summary>
		public string TargetInterface
		{
			get
			{
				return targetInterface;
			}
			set
			{
				(this.Resources["implementsConverter"] as PresentationLayer.Converters.ImplementsValueConverter).Target = value;
				targetInterface = value;
			}
		}

		bool hideUnits;

		bool angle;

		bool suspend;

		object shape;

		TypeDictionary forbiddenTypes;

		/// <summary>
		/// This property is write-only; in the designer the font size is left as it is.
		/// </summary>
		public int BlockTextSize { set { if (!DesignerProperties.GetIsInDesignMode(this)) this.valuebox.FontSize = value; } }
	}
}
