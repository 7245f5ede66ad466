// Stand-in for Microsoft.VisualBasic.PowerPacks (not served by any package registry here):
// draws the shapes the designers use. Form_Setting frames its borderless dialog with a
// RectangleShape, and Form1 puts one inside panel_Update. Only the members those designers
// set are here: ShapeContainer.Shapes.AddRange, and on RectangleShape Name, Location, Size,
// CornerRadius and BackColor (the rest of what they set is plain Control).
//
// The container is a control that fills its parent and stays behind its siblings (the
// designers add it last, so it is at the back of the z-order); it paints its parent's
// background (its own back colour is transparent) and then its shapes, so every other
// control of the parent stays visible on top of it.

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    /// <summary>
    /// A control that fills its parent and draws the shapes in <see cref="Shapes"/>, in order.
    /// Shape coordinates are relative to the container.
    /// </summary>
    public class ShapeContainer : Control
    {
        private readonly ShapeCollection shapes;

        public ShapeContainer()
        {
            shapes = new ShapeCollection(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor
                | ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            BackColor = Color.Transparent;
            Dock = DockStyle.Fill;
            TabStop = false;
        }

        public ShapeCollection Shapes
        {
            get { return shapes; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape shape in shapes)
            {
                shape.Draw(e.Graphics);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Shape shape in shapes.ToArray())
                {
                    shape.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The shapes of one <see cref="ShapeContainer"/>, drawn in the order they were added.
    /// </summary>
    public class ShapeCollection : IEnumerable<Shape>
    {
        private readonly ShapeContainer owner;
        private readonly List<Shape> items = new List<Shape>();

        internal ShapeCollection(ShapeContainer owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public void AddRange(Shape[] shapes)
        {
            if (shapes == null)
            {
                throw new ArgumentNullException(nameof(shapes));
            }
            foreach (Shape shape in shapes)
            {
                Add(shape);
            }
        }

        private void Add(Shape shape)
        {
            if (shape == null)
            {
                throw new ArgumentNullException(nameof(shape));
            }
            if (shape.Parent == owner)
            {
                return;
            }
            if (shape.Parent != null)
            {
                shape.Parent.Shapes.Remove(shape);
            }
            items.Add(shape);
            shape.SetParent(owner);
            owner.Invalidate();
        }

        internal void Remove(Shape shape)
        {
            if (items.Remove(shape))
            {
                shape.SetParent(null);
                owner.Invalidate();
            }
        }

        internal Shape[] ToArray()
        {
            return items.ToArray();
        }

        public IEnumerator<Shape> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Something a <see cref="ShapeContainer"/> draws.
    /// </summary>
    public abstract class Shape : Component
    {
        private ShapeContainer parent;

        public string Name { get; set; } = "";

        /// <summary>
        /// The container that draws this shape; set by adding the shape to its Shapes.
        /// </summary>
        public ShapeContainer Parent
        {
            get { return parent; }
        }

        internal void SetParent(ShapeContainer container)
        {
            parent = container;
        }

        /// <summary>Draws the shape in its container's coordinates.</summary>
        internal abstract void Draw(Graphics graphics);

        /// <summary>Asks the container to draw again.</summary>
        protected void Redraw()
        {
            if (parent != null)
            {
                parent.Invalidate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && parent != null)
            {
                parent.Shapes.Remove(this);
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A rectangle outline, one pixel wide, from Location to Location + Size (both edges
    /// included, so a Size one less than the container's frames it exactly), with rounded
    /// corners of CornerRadius. The inside is filled with BackColor, which is transparent
    /// unless set.
    /// </summary>
    public class RectangleShape : Shape
    {
        private static readonly Color borderColor = SystemColors.WindowText;

        private Point location;
        private Size size = new Size(75, 23);
        private int cornerRadius;
        private Color backColor = Color.Transparent;

        public Point Location
        {
            get { return location; }
            set { location = value; Redraw(); }
        }

        public Size Size
        {
            get { return size; }
            set { size = value; Redraw(); }
        }

        public int CornerRadius
        {
            get { return cornerRadius; }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(value), "CornerRadius cannot be negative.");
                }
                cornerRadius = value;
                Redraw();
            }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Redraw(); }
        }

        internal override void Draw(Graphics graphics)
        {
            if (size.Width <= 0 || size.Height <= 0)
            {
                return;
            }
            Rectangle bounds = new Rectangle(location, size);
            int radius = Math.Min(cornerRadius, Math.Min(size.Width, size.Height) / 2);
            if (radius == 0)
            {
                if (backColor.A != 0)
                {
                    using (Brush brush = new SolidBrush(backColor))
                    {
                        graphics.FillRectangle(brush, bounds);
                    }
                }
                using (Pen pen = new Pen(borderColor))
                {
                    graphics.DrawRectangle(pen, bounds);
                }
                return;
            }
            using (GraphicsPath path = RoundedOutline(bounds, radius))
            {
                if (backColor.A != 0)
                {
                    using (Brush brush = new SolidBrush(backColor))
                    {
                        graphics.FillPath(brush, path);
                    }
                }
                using (Pen pen = new Pen(borderColor))
                {
                    graphics.DrawPath(pen, path);
                }
            }
        }

        private static GraphicsPath RoundedOutline(Rectangle bounds, int radius)
        {
            int diameter = radius * 2;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(bounds.Left, bounds.Top, diameter, diameter, 180, 90);
            path.AddArc(bounds.Right - diameter, bounds.Top, diameter, diameter, 270, 90);
            path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0, 90);
            path.AddArc(bounds.Left, bounds.Bottom - diameter, diameter, diameter, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
