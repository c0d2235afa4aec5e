<%@ Control Inherits="System.Web.Mvc.ViewUserControl<decimal?>" %>
<%= Html.TextBox("", Model.HasValue ? Model.Value.ToString("0.00") : "") %>
