<%@ Page Inherits="System.Web.Mvc.ViewPage<CompanyModel>" %>
<!DOCTYPE html>
<html>
<head><title>Company</title></head>
<body>
    <h1>Company</h1>
    <% using (Html.BeginForm("Save", "Home")) { %>
        <%= Html.EditorForModel() %>
        <input type="submit" value="Save" />
    <% } %>

    <h2>Employees</h2>
    <table id="grid"></table>
    <form id="employee">
        <% var employee = new ViewDataDictionary(new EmployeeModel() { CompanyId = Model.CompanyId });
           var employeeHtml = new HtmlHelper(new ViewContext(ViewContext, ViewContext.View, employee, TempData, ViewContext.Writer), new ViewPage() { ViewData = employee }); %>
        <%= employeeHtml.EditorForModel() %>
        <input type="submit" value="Save employee" />
    </form>
    <script>
        var grid = document.getElementById('grid'), form = document.getElementById('employee'), rows = [];

        function post(action, body) {
            fetch('<%= Url.Content("~/Home/") %>' + action, { method: 'POST', body: body })
                .then(function (response) { return response.json(); })
                .then(function (model) {
                    rows = model.Data;
                    grid.innerHTML = '<tr><th>EmployeeId</th><th>Name</th><th>Wage</th><th></th></tr>';
                    rows.forEach(function (row, i) {
                        var tr = grid.insertRow();
                        [row.EmployeeId, row.Name, row.Wage == null ? '' : row.Wage.toFixed(2)].forEach(function (value) {
                            tr.insertCell().textContent = value;
                        });
                        tr.insertCell().innerHTML = '<button data-row="' + i + '">Edit</button> <button data-id="' + row.EmployeeId + '">Delete</button>';
                    });
                });
        }

        grid.onclick = function (e) {
            var row = rows[e.target.dataset.row];
            if (e.target.dataset.id) post('Delete', new URLSearchParams({ EmployeeId: e.target.dataset.id }));
            if (row) for (var name in row) form.elements[name].value = name == 'Wage' && row.Wage != null ? row.Wage.toFixed(2) : row[name];
        };

        form.onsubmit = function (e) {
            e.preventDefault();
            post(form.elements.EmployeeId.value == '0' ? 'Insert' : 'Update', new URLSearchParams(new FormData(form)));
            form.reset();
        };

        post('Select');
    </script>
</body>
</html>
