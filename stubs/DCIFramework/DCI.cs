// Stand-in for the maker's DCI/DDS framework libraries (DDSCore and vs.com.dalbero.*):
// only the members that ConsoleApp_WCF calls.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using Newtonsoft.Json;
using vs.com.dalbero.easbg.easbu.dci.ped.itf;
using vs.com.dalbero.gdsbg.easbu.dci.ped.itf;
using vs.com.dalbero.gdsbg.easbu.dci.ped.model;

namespace vs.com.dalbero.easbg.easbu.dci.ped.itf
{
    public interface IDCIConfiguration
    {
        Dictionary<string, object> GlobalParamMap { get; }
    }
}

namespace vs.com.dalbero.gdsbg.easbu.dci.ped.itf
{
    public interface IDCILog
    {
        void log(DCILogLevel level, string text);
    }
}

namespace vs.com.dalbero.gdsbg.easbu.dci.ped.model
{
    public enum DCILogLevel
    {
        LOG_RUNNING_ERROR
    }
}

namespace vs.com.dalbero.easbg.easbu.dci.ped.impl
{
    /// <summary>
    /// The process's configuration: GlobalParamMap holds App.config's appSettings
    /// </summary>
    public class DCIConfiguration : IDCIConfiguration
    {
        private readonly Dictionary<string, object> m_GlobalParamMap = new Dictionary<string, object>();

        public DCIConfiguration()
        {
            foreach (string key in ConfigurationManager.AppSettings.AllKeys)
            {
                m_GlobalParamMap[key] = ConfigurationManager.AppSettings[key];
            }
        }

        public Dictionary<string, object> GlobalParamMap
        {
            get { return m_GlobalParamMap; }
        }
    }

    /// <summary>
    /// Writes each log line to the console
    /// </summary>
    public class DCILog : IDCILog
    {
        public void log(DCILogLevel level, string text)
        {
            Console.WriteLine("{0}: {1}", level, text);
        }
    }
}

namespace vs.com.dalbero.gdsbg.easbu.dci.ped.helper
{
    public class JsonHelper
    {
        private static readonly JsonHelper instance = new JsonHelper();

        public static JsonHelper getInstance()
        {
            return instance;
        }

        public string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}

namespace DDSCore
{
    /// <summary>
    /// The life of this process: one a process, its id the process's id
    /// </summary>
    public class DCIProcessLife
    {
        internal static readonly DCIProcessLife global = new DCIProcessLife();
        private DateTime m_LastHeartBeat;

        private DCIProcessLife() { }

        public DCIProcessLife Global
        {
            get { return global; }
        }

        public int AsId
        {
            get { return Process.GetCurrentProcess().Id; }
        }

        public void onHeartBeating()
        {
            m_LastHeartBeat = DateTime.Now;
        }
    }

    public class DCIApplicationBase
    {
        private readonly IDCILog m_Log;
        private volatile bool m_IsStopped = false;

        public DCIApplicationBase(IDCIConfiguration idcic, IDCILog idcil)
        {
            m_Log = idcil;
        }

        public DCIProcessLife DCIProcessLife
        {
            get { return DCIProcessLife.global; }
        }

        public bool IsStopped
        {
            get { return m_IsStopped; }
        }

        public virtual bool init()
        {
            return true;
        }

        public virtual bool start()
        {
            return true;
        }

        public virtual void stop()
        {
            m_IsStopped = true;
        }

        public void log(DCILogLevel level, string text)
        {
            m_Log.log(level, text);
        }
    }
}
