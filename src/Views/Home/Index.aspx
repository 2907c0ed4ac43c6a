<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><title>Teams</title></head>
<body>
    <table border="1">
        <thead><tr><th>Team Name</th><th>Location</th><th>Created By</th><th>Created On</th><th></th></tr></thead>
        <tbody id="teams"></tbody>
    </table>
    <form id="team">
        <input type="hidden" name="Id" />
        <label>Team Name <input name="TeamName" /></label>
        <label>Location <input name="Location" /></label>
        <button type="submit">Save</button>
        <ul id="errors"></ul>
    </form>
    <script>
        var form = document.getElementById("team");

        function post(url, body, done) {
            var request = new XMLHttpRequest();
            request.open("POST", url);
            request.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            request.onload = function () { done(JSON.parse(request.responseText)); };
            request.send(body);
        }

        function cell(row, text) {
            row.insertCell().textContent = text == null ? "" : text;
        }

        function bind(result) {
            var rows = document.getElementById("teams");
            rows.innerHTML = "";
            result.data.forEach(function (team) {
                var row = rows.insertRow();
                cell(row, team.TeamName);
                cell(row, team.Location);
                cell(row, team.CreatedBy);
                cell(row, team.CreatedOn && new Date(+/\d+/.exec(team.CreatedOn)[0]).toLocaleDateString());
                var edit = document.createElement("button");
                edit.textContent = "Edit";
                edit.onclick = function () {
                    form.Id.value = team.Id;
                    form.TeamName.value = team.TeamName;
                    form.Location.value = team.Location;
                };
                row.insertCell().appendChild(edit);
            });
            var errors = document.getElementById("errors");
            errors.innerHTML = "";
            for (var key in result.modelState) {
                result.modelState[key].forEach(function (message) {
                    errors.appendChild(document.createElement("li")).textContent = message;
                });
            }
        }

        form.onsubmit = function () {
            post("<%= Url.Action("_SaveAjax") %>", new URLSearchParams(new FormData(form)).toString(), bind);
            return false;
        };

        post("<%= Url.Action("_SelectAjax") %>", "", bind);
    </script>
</body>
</html>
