/*
 * Wraps an HTTP API: the constructor checks its arguments, keeps the credentials and logs in at
 * once, and Login stores the response body as the token. GetCarpetas runs one query per tax ID and
 * hands each query to GlobalRestApi.TryAndLoginIfNecessary, with Login as the second delegate.
 * Results from all tax IDs are gathered into one list. The Token field is the only state Login and
 * the queries share, and the constructor's login means every instance has run Login before its
 * first query.
 */
using NotaDeEntrega.Model.Interfaces;
using NotaDeEntrega.Model.Otros;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace NotaDeEntrega.DA.REST
{
    public class PostMariaApi
    {
        private string Username;
        private string Password;

        /// <summary>
        /// Holds the whole login response body as read, with no parsing or trimming. Each query
        /// sends it after "Bearer ", and every call to Login replaces it.
        /// </summary>
        private string Token;
        public string BaseUrl { get; private set; }

        /// <summary>
        /// The checks run in the order Username, Password, ApiUrl, so the first blank one is the
        /// one named, and text of only spaces counts as blank. A failed login throws out of the
        /// constructor, so no instance is returned.
        /// </summary>
        public PostMariaApi(string ApiUrl, string Username, string Password)
        {
            if (string.IsNullOrWhiteSpace(Username))
            {
                throw new ArgumentNullException("Username");
            }
            if (string.IsNullOrWhiteSpace(Password))
            {
                throw new ArgumentNullException("Password");
            }
            if (string.IsNullOrWhiteSpace(ApiUrl))
            {
                throw new ArgumentNullException("ApiUrl");
            }
            BaseUrl = ApiUrl;
            this.Username = Username;
            this.Password = Password;
            Login();
        }

        internal void Login()
        {
            try
            {
                System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(BaseUrl + "/Login");

                // The body is built by string concatenation, with the values as JSON strings, and
                // encoded as ASCII, so characters outside ASCII in the user name or password arrive
                // changed.
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes("{ \"Usuario\": " + Newtonsoft.Json.JsonConvert.ToString(Username) + ", \"Password\":" + Newtonsoft.Json.JsonConvert.ToString(Password) + "}");

                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = bytes.Length;

                using (System.IO.Stream stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }

                // A non-success status code makes GetResponse throw a WebException, so Token is
                // only set after a successful reply.
                System.Net.HttpWebResponse httpWebResponse = (System.Net.HttpWebResponse)httpWebRequest.GetResponse();
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(httpWebResponse.GetResponseStream()))
                {
                    Token = streamReader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// A null CuitsDespa array throws, because the foreach is outside the try. An empty array
        /// returns an empty list with Error "". If the first of two IDs yields 3 items and the
        /// second fails, the result is null, Error holds the second failure's message and the 3
        /// items are dropped.
        /// </summary>
        public InterfaceList<T> GetCarpetas<T>(string[] CuitsDespa, DateTime FechaDesde, DateTime FechaHasta, out string Error) 
            where T : ICarpeta              
        {    
            Error = "";      
            InterfaceList<T> ResultadoTotal = new InterfaceList<T>();

            foreach (var CuitDespa in CuitsDespa)
            {
                try
                {
                    // The lambda calls GetCarpetasInternal anew each time it runs, so if it runs
                    // again after Login it reads the new Token.
                    var Resultado = GlobalRestApi.TryAndLoginIfNecessary(() => GetCarpetasInternal<T>(CuitDespa, FechaDesde, FechaHasta), () => Login());
                    foreach (var item in Resultado)
                    {
                        ResultadoTotal.Add(item);
                    }
                }
                catch (Exception ex)
                {
                    Error = ex.Message;
                    return null;
                }
            }

            return ResultadoTotal;          
        }

        /// <summary>
        /// Sends one authorised GET for a single tax ID and date range, and deserializes the JSON
        /// array in the reply.
        /// </summary>
        private InterfaceList<T> GetCarpetasInternal <T>(string CuitDespa, DateTime FechaDesde, DateTime FechaHasta)
            where T : ICarpeta      
        {
             // Dates go out as dd/MM/yyyy in any culture, with no time part, so both bounds are whole
             // days. The tax ID is appended as given, without URL encoding.
             System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(BaseUrl + "/caratulas/GetCaratulasMensual?CuitDespachante=" + CuitDespa + "&FechaOficializacionDesde=" + FechaDesde.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "&FechaOficializacionHasta=" + FechaHasta.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));                    

                httpWebRequest.Method = "GET";
                httpWebRequest.Accept = "application/json";

                httpWebRequest.Headers.Add("Authorization", "Bearer " + Token);

                string Resultado = "";
                using (var httpResponse = httpWebRequest.GetResponse())
                {
                    using (var streamReader = new System.IO.StreamReader(httpResponse.GetResponseStream()))
                    {
                        Resultado = streamReader.ReadToEnd();
                    }
                }
                // T must be a type Json.NET can create from the JSON. The ICarpeta constraint
                // alone does not give Json.NET a concrete class to build.
                List<T> Lista = Newtonsoft.Json.JsonConvert.DeserializeObject<List<T>>(Resultado);

                return new InterfaceList<T>(Lista);
        }



        /// <summary>
        /// Ignores its type parameter and only calls Login.
        /// </summary>
        private void TryAndLoginIfNecessary<T>() where T : ICarpeta
        {
            Login();
        }
    }
}
