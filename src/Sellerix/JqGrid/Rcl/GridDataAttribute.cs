namespace Sellerix.JqGrid.Rcl
{
    /// <summary>
    /// Marks a property as a grid column; Link, where set, makes its cells links to {Link}/{value}.
    /// </summary>
    public class GridDataAttribute : Attribute
    {
        public bool Key { get; set; }
        public bool CanSort { get; set; }
        public bool CanSearch { get; set; }
        public string Link { get; set; }
    }
}
