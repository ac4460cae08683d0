/*
 * Declares a static Automation class whose only method, StartListening, has an empty body, so
 * calling it returns at once without doing anything.
 */
using System.IO.Pipes;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Net.Http;

using JalriTro;
using BILogging;
using CaltaBex;
using BIPipes;
using ALLATIA;
using VerifyUserClient = CoreClient.VerifyUser;
using CoreClient;
using KmLocalization;

using KeyMaker.InputInjection;

namespace KeyMaker
{
    static class Automation
    {
        public static void StartListening()
        {
        }
    }
}
