/*
 * Wraps a second HTTP API with a bearer-token login. Login posts the credentials and takes the
 * AccessToken field of the JSON reply as the token. GetClientes fetches the importer list through
 * GlobalRestApi.TryAndLoginIfNecessary, passing Login as the second delegate. The constructor logs
 * in, so a token is set before the first query.
 */
using NotaDeEntrega.Model.Interfaces;
using NotaDeEntrega.Model.Otros;
using System;
using System.Collections.Generic;
using System.Text;

namespace NotaDeEntrega.DA.REST
{
    public class SintiaRestApi
    {
        string Username;
        string Password;

        /// <summary>
        /// Set from the reply's AccessToken field on each Login, and read by every request built
        /// afterwards.
        /// </summary>
        string Token;
        public string BaseUrl {get; private set;}

        /// <summary>
        /// The arguments are stored without any checks, and Login runs last, so a failed login
        /// throws from the constructor.
        /// </summary>
        public SintiaRestApi(string ApiUrl, string Username, string Password)
        {
            this.Username = Username;
            this.Password = Password;
            BaseUrl = ApiUrl;
            Login();
        }

        private void Login()
        {
            try
            {
                System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(BaseUrl + "/Account/Login");

                // The request body sends UserName and Password as JSON strings, plus a Proyect value
                // of 2, in a hand-built string encoded as ASCII.
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes("{ \"UserName\": " + Newtonsoft.Json.JsonConvert.ToString(Username) + ", \"Password\":" + Newtonsoft.Json.JsonConvert.ToString(Password) + ", \"Proyect\":2}");
                
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = bytes.Length;

                using (System.IO.Stream stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
                
                System.Net.HttpWebResponse httpWebResponse = (System.Net.HttpWebResponse)httpWebRequest.GetResponse();
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(httpWebResponse.GetResponseStream()))
                {
                    string Result = streamReader.ReadToEnd();
                    // The reply is read as a dynamic JSON object, so the AccessToken member is
                    // looked up at run time and not checked when compiled.
                    dynamic o = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(Result);
                    
                    Token = o.AccessToken;

                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

       

        public InterfaceList<T> GetClientes<T>() where T : ICliente        
        {
            // The request, including its Authorization header, is built inside the lambda, so each
            // run reads the current Token.
            return GlobalRestApi.TryAndLoginIfNecessary(() =>
                {
                    System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(BaseUrl + "/DespachanteImportador/GetImportadores");
                    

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
                    // The reply must be a JSON array whose elements deserialize into T.
                    List<T> Lista = Newtonsoft.Json.JsonConvert.DeserializeObject<List<T>>(Resultado);

                    return new InterfaceList<T>(Lista);
                }, () => Login());
            
        }

        

    }
}
