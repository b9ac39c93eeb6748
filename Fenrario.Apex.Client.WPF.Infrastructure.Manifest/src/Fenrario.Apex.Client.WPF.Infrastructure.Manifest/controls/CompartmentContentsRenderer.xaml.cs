/*
 * Draws a capacity bar for a set of compartments on a canvas. Each compartment gets a slice whose
 * width follows its share of total capacity and whose fill follows its load. A red strip is added
 * along the bottom when any compartment is over capacity or has a negative capacity. The same data
 * also builds a tooltip that lists each compartment's loaded quantity and capacity. Data comes
 * from the DataContext, either directly as CompartmentContentsData or wrapped in RendererData.
 * Drawing runs on Loaded and again on every DataContext change after loading, because rectangle
 * heights come from the canvas's ActualHeight.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models;
using System;
using Color = System.Windows.Media.Color;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    /// <summary>
    /// Interaction logic for CompartmentContentsRenderer.xaml
    /// </summary>
    public partial class CompartmentContentsRenderer : UserControl
    {
        /// <summary>
        /// Total bar width shared by all compartments. Each compartment takes the part that matches
        /// its share of the summed capacity.
        /// </summary>
        private const double _truckGraphWidth = 240.0;

        public CompartmentContentsRenderer()
        {
            InitializeComponent();
        }

        private void CompartmentContentsRenderer_Loaded(object sender, RoutedEventArgs e)
        {
            DrawCompartments();
        }

        private void CompartmentContentsRenderer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Before loading, the Loaded handler does the first draw, so this handler skips
            // drawing.
            if (this.IsLoaded)
            {
                DrawCompartments();
            }
        }

        private void DrawCompartments()
        {
            // Clearing first keeps redraws from stacking on old rectangles. It also leaves an
            // empty canvas when the data turns out to be unusable.
            mainCanvas.Children.Clear();
            double sumOfCapacities = 0;
            CompartmentContentsData contentsData = null;
            if (this.DataContext is RendererData)
            {
                contentsData = (this.DataContext as RendererData).Value as CompartmentContentsData;
            }
            else
            {
                contentsData = this.DataContext as CompartmentContentsData;
            }

            if (contentsData != null)
            {
                // A null or empty capacity list draws nothing and also leaves the previous tooltip
                // in place.
                if (contentsData.MaxCapacity == null || contentsData.MaxCapacity.Count == 0)
                {
                    return;
                }
                SetToolTip(contentsData);
                sumOfCapacities = contentsData.MaxCapacity.Sum();
            }
            else
            {
                return;
            }
            double xCoord = 0.0;
            double heightFactor = 1.0;
            bool hasOverflow = false;
            // LoadedQuantity and CompartmentColor are indexed in step with MaxCapacity, so they
            // need at least as many entries. Example: capacities 3000 and 1000 with loads 1500 and
            // 1200 give a sum of 4000. The first compartment is 180 wide and filled to 90. The
            // second starts at x=180, is 60 wide, is filled fully and flags overflow.
            for (int i = 0; i < contentsData.MaxCapacity.Count; i++)
            {
                double load = contentsData.LoadedQuantity[i];
                double capacity = contentsData.MaxCapacity[i];
                // A negative capacity flags overflow. The compartment itself is then skipped by
                // the next check and takes no width.
                if (capacity < 0.0)
                {
                    hasOverflow = true;
                }

                if (capacity <= 0.0 || sumOfCapacities <= 0.0)
                {
                    continue;
                }

                double widthPercent = capacity / sumOfCapacities;
                double fillPercent = 0.0;
                if (load <= capacity)
                {
                    fillPercent = load / capacity;
                }
                else
                {
                    fillPercent = 1.0;
                    hasOverflow = true;
                }
                SolidColorBrush solidColorBrush = new SolidColorBrush();
                // An alpha of 0 is read as fully opaque, so colours given without alpha still
                // show.
                Color color = Color.FromArgb((contentsData.CompartmentColor[i].Alpha == 0) ? (byte)255 : contentsData.CompartmentColor[i].Alpha,
                                             contentsData.CompartmentColor[i].Red,
                                             contentsData.CompartmentColor[i].Green,
                                             contentsData.CompartmentColor[i].Blue);
                solidColorBrush.Color = color;
                // Once overflow has been seen, this compartment and later ones use 75% of the
                // height, leaving room for the red strip.
                if (hasOverflow)
                {
                    heightFactor = 0.75;
                }
                // The fill width is scaled by both fractions, so it is a part of this
                // compartment's slice, not of the whole bar.
                this.DrawFilledRectangle(_truckGraphWidth * widthPercent, _truckGraphWidth * fillPercent * widthPercent, heightFactor,
                    xCoord, 0.0, solidColorBrush, solidColorBrush);
                xCoord += _truckGraphWidth * widthPercent;
            }

            if (hasOverflow)
            {
                // The red strip spans the full width and the remaining 25% of the height, starting
                // at 75% of ActualHeight. Passing overflow=true makes its outline red as well.
                this.DrawFilledRectangle(_truckGraphWidth, _truckGraphWidth, 1.0 - heightFactor, 0.0, mainCanvas.ActualHeight * heightFactor,
                    Brushes.Red, Brushes.Red, true);
            }
        }

        private void DrawFilledRectangle(double width, double fillWidth, double heightFactor, double xOffset, double yOffset, Brush fill, Brush stroke, bool overflow = false)
        {
            // Rectangles with an infinite width are not added at all.
            if (double.IsInfinity(width) || double.IsInfinity(fillWidth)) return;

            Rectangle rectOutline;
            Rectangle rectFill;
            // At 2 units or less, for example when ActualHeight is still 0, both rectangles get
            // height 0 instead of a scaled height.
            if (mainCanvas.ActualHeight > 2)
            {
                rectOutline = new Rectangle
                {
                    Stroke = overflow ? stroke : Brushes.Blue,
                    Fill = Brushes.Transparent,
                    Width = width,
                    Height = mainCanvas.ActualHeight * heightFactor
                };

                rectFill = new Rectangle
                {
                    Stroke = stroke,
                    Fill = fill,
                    Width = fillWidth,
                    Height = mainCanvas.ActualHeight * heightFactor
                };

            }
            else
            {
                rectOutline = new Rectangle
                {
                    Stroke = overflow ? stroke : Brushes.Blue,
                    Fill = Brushes.Transparent,
                    Width = width,
                    Height = 0
                };

                rectFill = new Rectangle
                {
                    Stroke = stroke,
                    Fill = fill,
                    Width = fillWidth,
                    Height = 0
                };
            }

            rectOutline.SetValue(Canvas.TopProperty, yOffset);
            rectFill.SetValue(Canvas.TopProperty, yOffset);

            rectOutline.SetValue(Canvas.LeftProperty, xOffset);
            rectFill.SetValue(Canvas.LeftProperty, xOffset);

            // The outline is added after the fill so it draws on top. Normal outlines are blue.
            mainCanvas.Children.Add(rectFill);
            mainCanvas.Children.Add(rectOutline);
        }

        public void SetToolTip(CompartmentContentsData contentsData)
        {
            TextBlock textBlock = new TextBlock();

            // The precision becomes the digit count of a fixed-point format. A precision of 2
            // gives "{0:F2}", so 1500 is shown with two decimals.
            var quantityPrecision = SingleRegionContext.Current.BusinessUnit.QuantityPrecision;
            string mainTooltipText = string.Empty;

            // An exception while building stops adding lines. The tooltip still receives whatever
            // runs were added before it.
            try
            {
                int index = 0;
                // CompartmentId drives the loop while index reads MaxCapacity and LoadedQuantity,
                // so those lists need at least as many entries as there are ids.
                foreach (string compartmentId in contentsData.CompartmentId)
                {
                    // A negative-capacity compartment produces a single message that is shown last
                    // in bold red. Each later negative-capacity compartment replaces that message
                    // rather than adding to it.
                    if (contentsData.MaxCapacity[index] < 0)
                    {
                        var loadedQuantityFormatted = string.Format("{0:F" + quantityPrecision.ToString() + "}", contentsData.LoadedQuantity[index]);
                        mainTooltipText = string.Format(ProjectResources.LoadedQuantityFormat, compartmentId, loadedQuantityFormatted, "");
                        index++;
                    }
                    else
                    {
                        var loadedQuantityFormatted = string.Format("{0:F" + quantityPrecision.ToString() + "}", contentsData.LoadedQuantity[index]);
                        var tipBeginning = new Run(string.Format(ProjectResources.LoadedQuantityFormat, compartmentId, loadedQuantityFormatted, "\r\n"));
                        // The loaded line turns red only when the load exceeds the capacity.
                        tipBeginning.Foreground = contentsData.LoadedQuantity[index] > contentsData.MaxCapacity[index] ? Brushes.Red : Brushes.Black;
                        textBlock.Inlines.Add(tipBeginning);

                        var capacityFormatted = string.Format("{0:F" + quantityPrecision.ToString() + "}", contentsData.MaxCapacity[index]);
                        var capacityText = string.Format(ProjectResources.MaxCompartmentCapacityFormat, compartmentId, capacityFormatted, "\r\n");
                        // The line break is dropped only on the last compartment, and only when no
                        // red message will follow. This keeps the tooltip from ending with an
                        // empty line.
                        if (index + 1 >= contentsData.MaxCapacity.Count && mainTooltipText.Length == 0)
                        {
                            capacityText = capacityText.TrimEnd('\r', '\n');
                        }
                        var tipEnd = new Run(capacityText);
                        tipEnd.Foreground = Brushes.Black;
                        textBlock.Inlines.Add(tipEnd);
                        index++;
                    }
                }

                if (mainTooltipText.Length > 0)
                {
                    var tip = new Run(mainTooltipText);
                    tip.Foreground = Brushes.Red;
                    tip.FontWeight = FontWeights.Bold;
                    textBlock.Inlines.Add(tip);
                }
            }
            catch (Exception)
            {
            }

            // The tooltip is replaced on every call, even when the catch block cut it short.
            this.ToolTip = textBlock;
        }
    }
}
