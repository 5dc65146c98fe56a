// Stand-in for the school's web API (isa_student/*, isa_skedule/*) and the client-config API (clients/student).
// Run: dotnet Server.dll --urls http://127.0.0.1:5080 --data data.json   (answers are computed from the data file)
// Paths added for globalsclass, in the style of the others:
//   PUT isa_student/update_notification/{year}   form: login_ldap_key_name, login_ldap_key_value, notification_id, type
//       -> {"data":{"result":"y"}}, or "n" when the student has no such notification of that type; it stays read.
//   GET isa_student/is_notification/{year}?login_ldap_key_name=..&login_ldap_key_value=..&type=MARKS|ABSENCES|EVENTS|OTHERS
//       -> {"data":{"count":"2"}}: the student's unread notifications of that type.
// And, for the settings' iCal sync (any iCal address works; this one is served from a file):
//   GET ical/ecole.ics   -> the calendar file ecole.ics beside the data file (text/calendar).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

// Serves the app's school-API and client-config paths from one JSON data file, parsed once at
// start into a JsonObject. Every handler reads that object, and Answer locks it while building
// each reply inside a {"data": ...} wrapper. Student lookups, by login or by user_id, succeed only
// when the year in the path equals annee_courante; otherwise the reply is an empty array, null
// data, "n" or a count of zero. A student's lessons come from the groups listed on the student,
// and absences, marks and notifications are joined to lessons, evaluations and other notifications
// by id. Read flags are changed in the in-memory data and accepted signatures go to an in-memory
// list, so both last only while the process runs. A signature is taken only for a lesson whose
// emargement flag is "ouvert" and that is not yet signed.
SchoolApi.Build(args).Run();

public static class SchoolApi
{
    static readonly string[] Jours = { "Dimanche", "Lundi", "Mardi", "Mercredi", "Jeudi", "Vendredi", "Samedi" };
    static readonly JsonSerializerOptions Options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    // args as on the command line: --urls URL --data FILE (default: the data.json beside Server.dll)
    public static WebApplication Build(params string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        var data = JsonNode.Parse(File.ReadAllText(builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json"))).AsObject();
        var signatures = new List<(string user, string evt)>();
        var app = builder.Build();

        var calendar = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json"))), "ecole.ics");
        app.MapGet("/ical/ecole.ics", () => Results.Text(File.ReadAllText(calendar), "text/calendar"));

        app.MapGet("/clients/student", () => Answer(data, () => data["clients"].DeepClone()));

        app.MapGet("/isa_student/list_parameters/param", () => Answer(data, () => new JsonObject
        {
            ["annee_courante"] = (string)data["annee_courante"],
            ["LIST_FAVORIS"] = data["LIST_FAVORIS"].DeepClone()
        }));

        app.MapGet("/isa_student/auth_student/{year}", (string year, HttpContext c) => Answer(data, () =>
        {
            var s = Student(data, year, c.Request.Query["login"]);
            return new JsonObject { ["response"] = s != null && (string)s["password"] == (string)c.Request.Query["password"] ? "y" : "n" };
        }));

        app.MapGet("/isa_student/student/{year}", (string year, HttpContext c) => Answer(data, () =>
        {
            var s = Student(data, year, c.Request.Query["login_ldap_key_value"]);
            if (s == null) return new JsonArray();
            return new JsonObject
            {
                ["user_id"] = (string)s["user_id"], ["mail"] = (string)s["mail"], ["name"] = (string)s["name"], ["surname"] = (string)s["surname"],
                ["events"] = new JsonArray(Lessons(data, s).Select(Event).ToArray())
            };
        }));

        app.MapGet("/isa_skedule/group_events_mobile/{year}", (string year, HttpContext c) => Answer(data, () =>
        {
            var s = Student(data, year, c.Request.Query["student_key_value"]);
            return s == null ? new JsonArray() : new JsonObject { ["events"] = new JsonArray(Lessons(data, s).Select(Event).ToArray()) };
        }));

        app.MapGet("/isa_student/list_notifications/{year}", (string year, HttpContext c) => Answer(data, () =>
        {
            var s = Student(data, year, c.Request.Query["login_ldap_key_value"]);
            if (s == null) return new JsonArray();
            var mine = Items(data, "notifications", s).OrderByDescending(n => DateTime.ParseExact((string)n["creation_date"], "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture)).ToList();
            var res = new JsonObject();
            foreach (var type in new[] { "OTHERS", "EVENTS", "MARKS", "ABSENCES" })
                res[type] = new JsonArray(mine.Where(n => (string)n["type"] == type).Select(n => NotifItem(data, n)).ToArray());
            return res;
        }));

        app.MapGet("/isa_student/list_absences/{year}", (string year, HttpContext c) => Answer(data, () =>
        {
            var s = Student(data, year, c.Request.Query["login_ldap_key_value"]);
            if (s == null) return new JsonArray();
            var modules = Items(data, "absences", s).Select(a => Absence(data, a)).GroupBy(a => (string)a["module_nom"]);
            return new JsonArray(modules.Select(m => (JsonNode)new JsonObject
            {
                ["module_nom"] = m.Key,
                ["ABSENCES"] = new JsonObject { ["list_absence"] = new JsonArray(m.Select(a => { a.Remove("module_nom"); return (JsonNode)a; }).ToArray()) }
            }).ToArray());
        }));

        app.MapGet("/isa_student/list_marks/{year}", (string year, HttpContext c) => Answer(data, () =>
        {
            var s = Student(data, year, c.Request.Query["login_ldap_key_value"]);
            if (s == null) return new JsonArray();
            return new JsonObject { ["notes_visibles"] = new JsonObject { ["list_notes"] = new JsonArray(Items(data, "marks", s).Select(m => (JsonNode)Mark(data, m)).ToArray()) } };
        }));

        app.MapGet("/isa_skedule/is_event_open_for_emargement/{year}", (string year, HttpContext c) => Answer(data, () =>
        {
            var s = ById(data, year, c.Request.Query["id_user"]);
            var l = s == null ? null : Lessons(data, s).FirstOrDefault(x => (string)x["event_id"] == c.Request.Query["event"]);
            if (l == null) return null;
            if (signatures.Contains(((string)s["user_id"], (string)l["event_id"]))) return new JsonObject();
            var uids = (data["beacons"]?[(string)l["salle"]] as JsonArray)?.Select(u => (string)u).ToList() ?? new List<string>();
            if (uids.Count == 0) uids.Add("");
            return new JsonObject { ["ibeacon"] = new JsonArray(uids.Select(u => (JsonNode)new JsonObject { ["uid"] = u, ["flag"] = (string)l["emargement"] }).ToArray()) };
        }));

        app.MapPut("/isa_skedule/emargement/{year}", async (string year, HttpContext c) =>
        {
            var f = await c.Request.ReadFormAsync();
            return Answer(data, () =>
            {
                var s = ById(data, year, f["id_user"]);
                var l = s == null ? null : Lessons(data, s).FirstOrDefault(x => (string)x["event_id"] == f["event"]);
                var key = ((string)s?["user_id"], (string)l?["event_id"]);
                bool ok = l != null && (string)l["emargement"] == "ouvert" && !signatures.Contains(key) && !string.IsNullOrEmpty(f["signature"]);
                if (ok) signatures.Add(key);
                Console.WriteLine($"emargement {(ok ? "recorded" : "refused")}: user {f["id_user"]} event {f["event"]} signature {f["signature"].ToString().Length} chars complement {f["complement"]}");
                return new JsonObject { ["result"] = ok ? "y" : "n" };
            });
        });

        app.MapPut("/isa_student/update_notification/{year}", async (string year, HttpContext c) =>
        {
            var f = await c.Request.ReadFormAsync();
            return Answer(data, () =>
            {
                var s = Student(data, year, f["login_ldap_key_value"]);
                var n = s == null ? null : Items(data, "notifications", s).FirstOrDefault(x => (string)x["notification_id"] == f["notification_id"] && (string)x["type"] == f["type"]);
                if (n != null) n["read"] = true;
                return new JsonObject { ["result"] = n != null ? "y" : "n" };
            });
        });

        app.MapGet("/isa_student/is_notification/{year}", (string year, HttpContext c) => Answer(data, () =>
        {
            var s = Student(data, year, c.Request.Query["login_ldap_key_value"]);
            int count = s == null ? 0 : Items(data, "notifications", s).Count(n => (string)n["type"] == c.Request.Query["type"] && !(bool)n["read"]);
            return new JsonObject { ["count"] = count.ToString() };
        }));

        return app;
    }

    static IResult Answer(JsonObject data, Func<JsonNode> make)
    {
        lock (data)
            return Results.Text(new JsonObject { ["data"] = make() }.ToJsonString(Options), "application/json");
    }

    static JsonObject Student(JsonObject data, string year, string login) =>
        year == (string)data["annee_courante"] ? data["students"].AsArray().FirstOrDefault(s => (string)s["login"] == login)?.AsObject() : null;

    static JsonObject ById(JsonObject data, string year, string userId) =>
        year == (string)data["annee_courante"] ? data["students"].AsArray().FirstOrDefault(s => (string)s["user_id"] == userId)?.AsObject() : null;

    static IEnumerable<JsonObject> Items(JsonObject data, string list, JsonObject s) =>
        data[list].AsArray().Where(x => (string)x["login"] == (string)s["login"]).Select(x => x.AsObject());

    static JsonObject Find(JsonObject data, string list, string idName, string id) =>
        data[list].AsArray().First(x => (string)x[idName] == id).AsObject();

    static IEnumerable<JsonObject> Lessons(JsonObject data, JsonObject s)
    {
        var groups = s["groupes"].AsArray().Select(g => (string)g).ToList();
        return data["lessons"].AsArray().Select(l => l.AsObject()).Where(l => groups.Contains((string)l["groupe_de_classe"])).OrderBy(l => (string)l["date_start"]);
    }

    static DateTime Date(JsonNode s) => DateTime.ParseExact((string)s, "yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture);

    // One schedule event as the app reads it ("descrption" is the app's spelling).
    static JsonNode Event(JsonObject l)
    {
        var start = Date(l["date_start"]);
        return new JsonObject
        {
            ["event_id"] = (string)l["event_id"],
            ["semaine"] = $"{ISOWeek.GetYear(start)}-{ISOWeek.GetWeekOfYear(start):00}",
            ["jours"] = Jours[(int)start.DayOfWeek],
            ["date_start"] = (string)l["date_start"], ["date_end"] = (string)l["date_end"],
            ["descrption"] = (string)l["title"], ["type"] = (string)l["type"], ["module"] = (string)l["module"],
            ["salle"] = (string)l["salle"], ["professeur"] = (string)l["professeur"], ["groupe_de_classe"] = (string)l["groupe_de_classe"],
            ["remarque"] = (string)l["remarque"], ["live"] = (string)l["live"]
        };
    }

    // notification_id and unseen ("1" unread, "0" read) of the notification that points at an item, if any.
    static void Seen(JsonObject o, JsonObject data, JsonNode item, string type, string id)
    {
        var n = data["notifications"].AsArray().FirstOrDefault(x => (string)x["login"] == (string)item["login"] && (string)x["type"] == type && (string)x["ref"] == id);
        o["notification_id"] = (string)n?["notification_id"] ?? "";
        o["unseen"] = n != null && !(bool)n["read"] ? "1" : "0";
    }

    static JsonObject Absence(JsonObject data, JsonObject a)
    {
        var l = Find(data, "lessons", "event_id", (string)a["event_id"]);
        DateTime start = Date(l["date_start"]), end = Date(l["date_end"]);
        var length = end - start;
        var o = new JsonObject
        {
            ["absence_id"] = (string)a["absence_id"], ["module_nom"] = (string)l["title"],
            ["date"] = start.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
            ["heure_debut"] = start.ToString("HH:mm"), ["heure_fin"] = end.ToString("HH:mm"),
            ["duree"] = length.TotalHours.ToString(CultureInfo.InvariantCulture), ["duree_h_m"] = $"{(int)length.TotalHours}h{length.Minutes:00}",
            ["type_d_enseignement"] = (string)l["type"],
            ["motif_absence_id"] = (string)a["motif_absence_id"], ["motif_absence_libelle"] = (string)a["motif_absence_libelle"],
            ["type_absence_id"] = (string)a["type_absence_id"], ["type_absence_libelle"] = (string)a["type_absence_libelle"]
        };
        Seen(o, data, a, "ABSENCES", (string)a["absence_id"]);
        return o;
    }

    static double? Number(JsonNode note) =>
        double.TryParse((string)note, NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : null;

    static string Text(double v) => Math.Round(v, 2).ToString(CultureInfo.InvariantCulture);

    // A student's mark, with min, average, max and count over every numeric mark of the same evaluation.
    static JsonObject Mark(JsonObject data, JsonObject m)
    {
        var ev = Find(data, "evaluations", "evaluation_id", (string)m["evaluation_id"]);
        var all = data["marks"].AsArray().Where(x => (string)x["evaluation_id"] == (string)m["evaluation_id"]).Select(x => Number(x["mark_note"])).Where(v => v != null).Select(v => v.Value).ToList();
        var o = new JsonObject
        {
            ["mark_id"] = (string)m["mark_id"], ["module_nom"] = (string)ev["module_nom"],
            ["evaluation_effective_date"] = (string)ev["evaluation_effective_date"], ["evaluation_type_de_note_libelle"] = (string)ev["evaluation_type_de_note_libelle"],
            ["evaluation_coef"] = (string)ev["evaluation_coef"], ["mark_note"] = (string)m["mark_note"],
            ["mark_min"] = Text(all.Count > 0 ? all.Min() : 0), ["mark_max"] = Text(all.Count > 0 ? all.Max() : 0),
            ["mark_avg"] = Text(all.Count > 0 ? all.Average() : 0), ["effectif"] = all.Count.ToString()
        };
        Seen(o, data, m, "MARKS", (string)m["mark_id"]);
        return o;
    }

    // One notification: the item it points at, with the notification's own fields.
    static JsonNode NotifItem(JsonObject data, JsonObject n)
    {
        JsonObject o;
        switch ((string)n["type"])
        {
            case "MARKS":
                o = Mark(data, Find(data, "marks", "mark_id", (string)n["ref"]));
                o["id"] = (string)o["mark_id"]; o["module"] = (string)o["module_nom"];
                o["coef"] = (string)o["evaluation_coef"]; o["date"] = (string)o["evaluation_effective_date"];
                o["type"] = "MARKS";
                break;
            case "ABSENCES":
                o = Absence(data, Find(data, "absences", "absence_id", (string)n["ref"]));
                o["type"] = (string)o["type_d_enseignement"];
                break;
            case "EVENTS":
                o = Event(Find(data, "lessons", "event_id", (string)n["ref"])).AsObject();
                o["timestart"] = Date(o["date_start"]).ToString("HH:mm"); o["timeend"] = Date(o["date_end"]).ToString("HH:mm");
                o["salletext"] = (string)o["salle"];
                break;
            default:
                o = new JsonObject { ["type"] = "OTHERS", ["message"] = (string)n["message"], ["objet"] = (string)n["objet"] };
                break;
        }
        bool read = (bool)n["read"];
        o["notification_id"] = (string)n["notification_id"];
        o["title"] = (string)n["title"];
        o["creation_date"] = (string)n["creation_date"];
        o["nature"] = (string)n["nature"]; o["natureicon"] = (string)n["natureicon"];
        o["naturecolor"] = read ? "#a4a4a4" : (string)n["naturecolor"];
        o["unseen"] = read ? "0" : "1";
        return o;
    }
}
