// Stand-in for the Facebook SDK for Unity (6.x API: FB.Init/Login/API, FBResult). Sign-in is not
// rebuilt: Login signs in a local user (named by localUser, this machine's user name unless a
// driver sets it; no friends, no picture) with a local token, and API answers the Graph queries on
// "/me" from that user's data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using UnityEngine;

namespace Facebook
{
    public delegate void InitDelegate();
    public delegate void FacebookDelegate(FBResult result);
    public enum HttpMethod { GET }
}

public sealed class FB
{
    public static string localUser = Environment.UserName;
    private static string userId;
    private static string accessToken;

    public static bool IsLoggedIn { get { return accessToken != null; } }
    public static string AccessToken { get { return accessToken; } }
    public static string UserId { get { return userId; } }

    public static void Init(Facebook.InitDelegate onInitComplete)
    {
        if (onInitComplete != null) onInitComplete();
    }

    /// <summary>
    /// The scope is ignored and no dialog is shown, whereas the real SDK's login asks the person to
    /// grant the permissions it lists.
    /// </summary>
    public static void Login(string scope = "", Facebook.FacebookDelegate callback = null)
    {
        userId = localUser;
        accessToken = Guid.NewGuid().ToString("N");
        Debug.Log("FB: logged in " + userId);
        string text = json(w =>
        {
            w.WriteBoolean("is_logged_in", true);
            w.WriteString("user_id", userId);
            w.WriteString("access_token", accessToken);
        });
        if (callback != null) callback(new FBResult(text));
    }

    public static void Logout()
    {
        userId = null;
        accessToken = null;
    }

    // Answers "/me" (with a fields list such as "id,first_name,picture,friends.limit(500).fields(...)").
    public static void API(string query, Facebook.HttpMethod method, Facebook.FacebookDelegate callback)
    {
        FBResult result;
        string[] parts = query.Split('?');
        string path = parts[0].Trim('/');
        if (!IsLoggedIn)
        {
            result = new FBResult("", "no active session");
        }
        else if (path != "me")
        {
            result = new FBResult("", "unsupported request: " + query);
        }
        else
        {
            List<string> fields = topLevelFields(parts.Length > 1 ? parts[1] : "");
            if (fields.Count == 0) fields.AddRange(new[] { "id", "first_name" });
            result = new FBResult(json(w =>
            {
                foreach (string field in fields)
                {
                    switch (field)
                    {
                        // Both id and first_name answer with the local user name, whereas Graph
                        // gives the account's numeric id and the profile's first name.
                        case "id": w.WriteString("id", userId); break;
                        case "first_name": w.WriteString("first_name", userId); break;
                        // The picture carries only is_silhouette, set to true, with no url,
                        // whereas Graph's picture data also gives the image's url.
                        case "picture":
                            w.WriteStartObject("picture");
                            w.WriteStartObject("data");
                            w.WriteBoolean("is_silhouette", true);
                            w.WriteEndObject();
                            w.WriteEndObject();
                            break;
                        case "friends":
                            w.WriteStartObject("friends");
                            writeFriends(w);
                            w.WriteEndObject();
                            break;
                    }
                }
            }));
        }
        if (callback != null) callback(result);
    }

    // The local user has no friends.
    private static void writeFriends(Utf8JsonWriter w)
    {
        w.WriteStartArray("data");
        w.WriteEndArray();
    }

    // The field names of "fields=a,b.limit(5).fields(c,d)": a, b.
    private static List<string> topLevelFields(string queryString)
    {
        List<string> fields = new List<string>();
        foreach (string pair in queryString.Split('&'))
        {
            if (!pair.StartsWith("fields=")) continue;
            int depth = 0;
            StringBuilder name = new StringBuilder();
            bool inName = true;
            foreach (char c in pair.Substring(7) + ",")
            {
                if (c == '(') depth++;
                else if (c == ')') depth--;
                if (depth == 0 && c == ',')
                {
                    fields.Add(name.ToString());
                    name.Clear();
                    inName = true;
                }
                else if (c == '.' || c == '(') inName = false;
                else if (inName && depth == 0) name.Append(c);
            }
        }
        return fields;
    }

    private static string json(Action<Utf8JsonWriter> body)
    {
        MemoryStream stream = new MemoryStream();
        using (Utf8JsonWriter w = new Utf8JsonWriter(stream, new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
        {
            w.WriteStartObject();
            body(w);
            w.WriteEndObject();
        }
        return Encoding.UTF8.GetString(stream.ToArray());
    }

    public sealed class AppEvents
    {
        public static void LogEvent(string logEvent)
        {
            Debug.Log("FB app event: " + logEvent);
        }
    }
}

public class FBResult
{
    private readonly string text;
    private readonly string error;

    public FBResult(string text, string error = null)
    {
        this.text = text;
        this.error = error;
    }

    public string Text { get { return text; } }
    public string Error { get { return error; } }
}

public static class AppEventName
{
    public const string ActivatedApp = "fb_mobile_activate_app";
}
