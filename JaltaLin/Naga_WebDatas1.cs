/*
 * Sends encrypted requests to two configurable PHP endpoints and decrypts their replies: url1
 * serves queries through getJSon and getJSonObject, and url2 runs statements through SQLExecute.
 * Each call encrypts txt_datas with Naga_EN1, URL-encodes it into a "datas" query parameter,
 * issues a GET and decrypts the response body. A failure at any step is swallowed, so callers see
 * only an empty string, null or false.
 */
using System;
using System.Net;
using System.Web;
using Newtonsoft.Json.Linq;

namespace JaltaLin
{
    public class Naga_WebDatas1
    {

        string url1 = "https://mis.example/eSalary1/naga_load2.php";
        string url2 = "https://mis.example/eSalary1/naga_exec1.php";

        public void setURLSelect(string txt_url)
        {
            url1 = txt_url;
        }

        public void setURLExecute(string txt_url)
        {
            url2 = txt_url;
        }


        public string getJSon(string txt_datas)
        {
            string ret = "";

            try
            {
                //Encrypt Datas
                Naga_EN1 naga_Encrypt = new Naga_EN1();

                WebClient client = new WebClient();
                client.Headers.Add("Content-Type", "binary/octet-stream");
                // URL-encoding is needed because Base64 output can contain '+', '/' and '=', which
                // carry meaning in a query string.
                string ps1 = "?datas=" + HttpUtility.UrlEncode(naga_Encrypt.encrypt64(txt_datas));
                string result = client.DownloadString(url1 + ps1);

                ret = naga_Encrypt.decrypt64(result);
            }
            catch
            {
                // Nothing
            }


            return ret;
        }


        public JObject getJSonObject(string txt_datas)
        {
            JObject ret = null;

            try
            {
                // Wraps the reply as the value of a "datas" property. When getJSon returned "",
                // the text "{'datas':}" fails to parse and null is returned.
                ret = JObject.Parse("{'datas':" + getJSon(txt_datas) +"}");
            }
            catch
            {
                // Nothing
            }

            return ret;
        }

        public Boolean SQLExecute(string txt_datas)
        {
            Boolean ret = false;

            try
            {

                //Encrypt Datas
                Naga_EN1 naga_Encrypt = new Naga_EN1();

                WebClient client = new WebClient();
                client.Headers.Add("Content-Type", "binary/octet-stream");
                string ps1 = "?datas=" + HttpUtility.UrlEncode(naga_Encrypt.encrypt64(txt_datas));
                string result = client.DownloadString(url2 + ps1);

                string returndatas = naga_Encrypt.decrypt64(result);
                // Success requires a reply whose first two characters are "OK"; a shorter or
                // different reply leaves ret false.
                if (returndatas.Length < 2)
                {
                }
                else
                {
                    if (returndatas.Substring(0, 2) == "OK")
                    {
                        ret = true;
                    }
                }
            }
            catch
            {
            }

            return ret;

        }
    }
}
