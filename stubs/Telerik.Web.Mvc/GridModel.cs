// Stand-in for the Telerik grid library: the rows an ajax grid action answers.
using System.Collections.Generic;

namespace Telerik.Web.Mvc
{
    public class GridModel<T>
    {
        public IEnumerable<T> Data { get; set; }
    }
}
