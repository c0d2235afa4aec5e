// Stand-in for the Telerik grid library: answers a view's GridModel as JSON for the grid's ajax binding.
using System.Web.Mvc;

namespace Telerik.Web.Mvc
{
    public class GridActionAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            var view = filterContext.Result as ViewResultBase;
            var model = view == null ? null : view.ViewData.Model;

            if (model != null && model.GetType().IsGenericType && model.GetType().GetGenericTypeDefinition() == typeof(GridModel<>))
            {
                filterContext.Result = new JsonResult() { Data = model };
            }
        }
    }
}
