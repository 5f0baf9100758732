/*
 * Holds process-wide clients for two REST APIs and runs calls against them with one automatic
 * re-login. Init must run first. It sets ServicePointManager to TLS 1.2 with Expect100Continue and
 * builds PostMaria and Sintia from the given URLs and credentials. TryAndLoginIfNecessary refuses
 * to run before that. An HTTP 401 makes it call the caller's login action and retry once. A 400 is
 * rethrown with the response body in its message, and other failures propagate.
 */
using System;
using System.Net;

namespace NotaDeEntrega.DA.REST
{
    public class GlobalRestApi
    {
        public static PostMariaApi PostMaria { get; private set; }
        public static SintiaRestApi Sintia { get; private set; }

        private static bool InitDone = false;


        public static void Init(string SintiaUsername, string SintiaPassword, string PostMariaUsername, string PostMariaPassword, string PostMariaApiUrl, string SintiaApiUrl)
        {
            ServicePointManager.Expect100Continue = true;

            // Assigning rather than OR-ing leaves TLS 1.2 as the only protocol the process offers
            // on connections made after this.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            PostMaria = new PostMariaApi(PostMariaApiUrl, PostMariaUsername, PostMariaPassword);

            Sintia = new SintiaRestApi(SintiaApiUrl, SintiaUsername, SintiaPassword);

            // Set last, so if a client constructor throws, the API stays marked as not
            // initialised.
            InitDone = true;
        }

        private static void AssertInitDone()
        {
            if (!InitDone)
                throw new InvalidOperationException("Attempted to call GlobalRestApi method before init was done!");
        }

        /// <summary>
        /// WhatToTry runs at most twice. The retry runs inside the WebException catch, so a second
        /// failure, such as another 401, is not caught here and reaches the caller as is.
        /// </summary>
        public static T TryAndLoginIfNecessary<T>(Func<T> WhatToTry, Action ExternalLogin)
        {
            try
            {
                AssertInitDone();

                return WhatToTry();
            }
            catch (WebException Ex)
            {
                if (Ex.Status == WebExceptionStatus.ProtocolError)
                {
                    var resp = Ex.Response as HttpWebResponse;

                    if (resp != null)
                    {
                        if (resp.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            // LOGIN UNAUTHORIZED
                            // The 401 response is closed first, so its connection is free for the retry.
                            resp.Close();
                            ExternalLogin();

                            return WhatToTry();
                        }
                        else if (resp.StatusCode == HttpStatusCode.BadRequest)
                        {

                            try
                            {
                                // The new exception thrown inside this try is caught by the catch
                                // below, which rethrows Ex. Because Ex was already reassigned, the
                                // caller still gets the message with the body. Only a failure
                                // while reading the body falls back to the original exception.
                                using (var stream = new System.IO.StreamReader(resp.GetResponseStream()))
                                {
                                    var content = stream.ReadToEnd();

                                    Ex = new WebException("BadRequest, error: " + content);

                                    throw Ex;
                                }
                            }
                            catch (Exception)
                            {
                                throw Ex;
                            }
                        }
                        else
                            throw Ex;

                    }
                    else
                        throw Ex;

                }
                else
                    throw Ex;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }

        }
    }
}
