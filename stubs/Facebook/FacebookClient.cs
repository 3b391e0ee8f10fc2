// Stand-in for the Facebook Graph API client (Facebook C# SDK: FacebookClient, FacebookOAuthException,
// JsonObject, JsonArray), outside code that no registry serves, and a sign-in service that is not
// rebuilt. Only the members the project calls. It answers Graph paths from the objects it holds
// (Objetos, filled by the program or a test), returning only the fields asked for; an object it
// does not know is "not found" (error 803), as is an unknown access token for "me" (error 190).
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace Facebook
{
    public class JsonArray : List<object>
    {
    }

    /// <summary>A Graph object: its fields by name, also reachable as dynamic members.</summary>
    public class JsonObject : DynamicObject
    {
        private readonly Dictionary<string, object> campos = new Dictionary<string, object>();

        public object this[string campo]
        {
            get { object v; return campos.TryGetValue(campo, out v) ? v : null; }
            set { campos[campo] = value; }
        }

        public bool ContainsKey(string campo)
        {
            return campos.ContainsKey(campo);
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = this[binder.Name];
            return true;
        }
    }

    public class FacebookOAuthException : Exception
    {
        public FacebookOAuthException(string message, int errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; private set; }
    }

    public class FacebookClient
    {
        /// <summary>Known users and pages by id. A user's "likes" field is a JsonArray of objects with id and created_time.</summary>
        public static readonly Dictionary<string, JsonObject> Objetos = new Dictionary<string, JsonObject>();
        /// <summary>The object each access token stands for ("me").</summary>
        public static readonly Dictionary<string, string> Tokens = new Dictionary<string, string>();

        public FacebookClient()
        {
        }

        public FacebookClient(string accessToken)
        {
            AccessToken = accessToken;
        }

        public string AccessToken { get; set; }

        public object Get(string path)
        {
            return Get(path, null);
        }

        public object Get(string path, object parameters)
        {
            string[] partes = path.Split(new[] { '?' }, 2);
            var ruta = partes[0].Trim('/').Split('/');
            var campos = partes.Length > 1
                ? partes[1].Split('&').Where(p => p.StartsWith("fields=")).SelectMany(p => p.Substring(7).Split(',')).ToList()
                : new List<string>();

            if (ruta.Length == 2 && ruta[0] == "oauth" && ruta[1] == "access_token")
            {
                var token = new JsonObject();
                var p = parameters == null ? null : parameters.GetType().GetProperty("client_id");
                token["access_token"] = (p == null ? "" : p.GetValue(parameters, null)) + "|app";
                return token;
            }

            JsonObject objeto = Buscar(ruta[0]);
            if (ruta.Length == 1) return Campos(objeto, campos);

            // {id}/{conexion}[/{idDestino}]: the entries of a connection, optionally only the one with that id.
            var lista = objeto[ruta[1]] as JsonArray ?? new JsonArray();
            var data = new JsonArray();
            data.AddRange(lista.OfType<JsonObject>().Where(x => ruta.Length < 3 || Equals(x["id"], ruta[2]))
                .Select(x => (object)Campos(x, campos)));
            var resultado = new JsonObject();
            resultado["data"] = data;
            return resultado;
        }

        private JsonObject Buscar(string id)
        {
            if (id == "me")
            {
                string idToken;
                if (AccessToken == null || !Tokens.TryGetValue(AccessToken, out idToken))
                    throw new FacebookOAuthException("(OAuthException - #190) Invalid OAuth access token.", 190);
                id = idToken;
            }
            JsonObject objeto;
            if (!Objetos.TryGetValue(id, out objeto))
                throw new FacebookOAuthException("(OAuthException - #803) Some of the aliases you requested do not exist: " + id, 803);
            return objeto;
        }

        private static JsonObject Campos(JsonObject objeto, List<string> campos)
        {
            var resultado = new JsonObject();
            resultado["id"] = objeto["id"];
            foreach (var c in campos.Where(objeto.ContainsKey)) resultado[c] = objeto[c];
            return resultado;
        }
    }
}
