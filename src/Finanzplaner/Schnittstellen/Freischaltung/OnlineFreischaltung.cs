/*
 * Keeps an online license activation alive against the EvtatorService. GetFPOfflineAccess logs in
 * with e-mail and password, and each call re-arms a one-shot heartbeat timer that calls it again,
 * so the check repeats on the interval the server returned. A second one-shot timer is reset on
 * each successful reply and raises the lost-connection callback if no success arrives before it
 * runs out. The _LoggedIn flag separates the first success from later heartbeats and decides how
 * failures are reported. ReleaseFPOfflineAccess sends a release request and then stops both
 * timers.
 */
using System;

namespace Finanzplaner.Schnittstellen.Freischaltung;

public sealed class dasisteintest
{
    public dasisteintest()
    {

    }
}

public sealed class OnlineFreischaltung
{
    private readonly Guid _TokenFPOfflineFreischaltungenSoftware = new Guid("00000000-0000-0000-0000-000000000000");
    /// <summary>
    /// Created once per object and sent with every access request, so all heartbeats of one object
    /// share the same instance id.
    /// </summary>
    private Guid _InstanceGuid = Guid.NewGuid();
    private string _EMail;
    private string _Password;
    private string _ProxyAddress;
    private string _ProxyPort;

    /// <summary>
    /// Callbacks default to empty actions, so a null constructor argument simply means no
    /// notification, and the code can invoke them without null checks.
    /// </summary>
    private Action _OnFreischaltungOK = () => { };
    private Action _OnHeartbeatOK = () => { };
    private Action<EvtatorService.eGetFPOfflineAccessError, string> _OnFreischaltungFailed = (x, s) => { };
    private Action _OnLostConnection = () => { };

    private System.Threading.Timer _LostConnectionTimer;
    private System.Threading.Timer _HeartbeatTimer;
    /// <summary>
    /// The intervals start at 1 and 0 minutes and are replaced by the server's values on each
    /// successful reply.
    /// </summary>
    private int _HearbeatTimerIntervalInMinutes = 1;
    private int _LostConnectionTimerIntervalInMinutes = 0;
    private bool _LoggedIn;

    public OnlineFreischaltung(string eMail, string password, string proxyAddress, string proxyPort, Action onFreischaltungOK, Action<EvtatorService.eGetFPOfflineAccessError, string> onFreischaltungFailed, Action onLostConnection, Action onHeartbeatOK)
    {
        _EMail = eMail;
        _Password = password;
        _ProxyAddress = proxyAddress;
        _ProxyPort = proxyPort;

        if (onFreischaltungOK != null)
        {
            _OnFreischaltungOK = onFreischaltungOK;
        }
        if (onFreischaltungFailed != null)
        {
            _OnFreischaltungFailed = onFreischaltungFailed;
        }
        if (onLostConnection != null)
        {
            _OnLostConnection = onLostConnection;
        }
        if (onHeartbeatOK != null)
        {
            _OnHeartbeatOK = onHeartbeatOK;
        }
    }

    /// <summary>
    /// The new credentials take effect with the next access or release request, including the next
    /// heartbeat.
    /// </summary>
    public void SetCredentials(string eMail, string password)
    {
        _EMail = eMail;
        _Password = password;
    }

    public void GetFPOfflineAccess()
    {
        try
        {
            Allgemein.Proxy x = null;

            // A proxy is used only when both address and port are set.
            if (!string.IsNullOrEmpty(_ProxyAddress) && !string.IsNullOrEmpty(_ProxyPort))
            {
                x = new Allgemein.Proxy()
                {
                    Url = _ProxyAddress,
                    Port = _ProxyPort
                };
            }
            var ret = Allgemein.Update.EvtatorConnector.GetDefaultClient(x).GetFPOfflineAccess(new EvtatorService.GetFPOfflineAccessRequest()
            {
                EMail = _EMail, 
                Password = _Password
                ,TokenFPOfflineFreischaltungenSoftware = _TokenFPOfflineFreischaltungenSoftware
                ,InstanceGuid = _InstanceGuid
            });

            // On success, the server's intervals are applied before both timers restart. The first
            // success while not logged in raises the OK callback; later successes raise the
            // heartbeat callback.
            if (ret.Error == EvtatorService.eGetFPOfflineAccessError.KeinFehler)//is perfekt
            {
                _LostConnectionTimerIntervalInMinutes = ret.LostConnectionTimerIntervalInMinutes;
                _HearbeatTimerIntervalInMinutes = ret.HearbeatTimerIntervalInMinutes;

                StartResetHeartbeatTimer();
                StartResetLostConnectionTimer();

                if (!_LoggedIn)
                {
                    _OnFreischaltungOK();
                }
                else
                {
                    _OnHeartbeatOK();
                }

                _LoggedIn = true;
            }
            else
            {
                // A refused request stops the lost-connection timer but keeps the heartbeat, so
                // the login is retried after the heartbeat interval.
                if (_LostConnectionTimer != null)
                {
                    _LostConnectionTimer.Change(-1, -1);
                }

                _LoggedIn = false;
                StartResetHeartbeatTimer();

                _OnFreischaltungFailed(ret.Error, ret.ErrorText);                
            }

        }
        catch (Exception ex)
        {
            // An exception while logged in counts as a lost connection. Before login it is
            // reported as a failure, and its text includes the proxy address and port when both
            // are set. In both cases the heartbeat schedules the next attempt.
            if(_LoggedIn)
            {
                _OnLostConnection();
            }
            else
            {
                string s = ex.Message.ToString() + "Remoteserver nicht erreichbar";

                if (!string.IsNullOrEmpty(_ProxyAddress))
                {
                    if (!string.IsNullOrEmpty(_ProxyPort))
                        s += "\n\nProxyAddress: " + _ProxyAddress + ":" + _ProxyPort + "\n";
                }
                _OnFreischaltungFailed(EvtatorService.eGetFPOfflineAccessError.ExceptionBeimAbfrageDerDaten, s);
            }

            if (_LostConnectionTimer != null)
            {
                _LostConnectionTimer.Change(-1, -1);
            }
            _LoggedIn = false;
            StartResetHeartbeatTimer();
        }
    }

    public void ReleaseFPOfflineAccess()
    {
        // Nothing is sent when not logged in. The release call passes null instead of the
        // configured proxy. If it throws, both timers keep running and _LoggedIn stays true.
        if (!_LoggedIn)
            return;

        try
        {
            var ret = Allgemein.Update.EvtatorConnector.GetDefaultClient(null).ReleaseFPOfflineAccess(new EvtatorService.ReleaseFPOfflineAccessRequest()
            {
                EMail = _EMail, 
                Password = _Password
                ,TokenFPOfflineFreischaltungenSoftware = _TokenFPOfflineFreischaltungenSoftware
            });

            if(_LostConnectionTimer != null)
            {
                _LostConnectionTimer.Change(-1, -1);
            }
            if (_HeartbeatTimer != null)
            {
                _HeartbeatTimer.Change(-1, -1);
            }
            _LoggedIn = false;
        }
        catch (Exception)
        {

        }
    }

    /// <summary>
    /// Stops any existing heartbeat and creates a timer that calls GetFPOfflineAccess once after
    /// the current interval. Because that call re-arms this timer, the heartbeat continues until
    /// ReleaseFPOfflineAccess stops it. Callbacks run on thread-pool threads.
    /// </summary>
    public void StartResetHeartbeatTimer()
    {
        if(_HeartbeatTimer != null)
        {
            _HeartbeatTimer.Change(-1, -1);
        }
        _HeartbeatTimer = new System.Threading.Timer((x) =>
        {
            try
            {
                GetFPOfflineAccess();
            }
            catch (Exception)
            {
            }

        }, null, new TimeSpan(0, _HearbeatTimerIntervalInMinutes, 0), new TimeSpan(-1));
    }

    /// <summary>
    /// This timer is restarted on every success, so it fires only when no success arrives within
    /// the interval. A server interval of 0 makes it fire at once.
    /// </summary>
    public void StartResetLostConnectionTimer()
    {
        if (_LostConnectionTimer != null)
        {
            bool b = _LostConnectionTimer.Change(-1, -1);
        }

        _LostConnectionTimer = new System.Threading.Timer((x) =>
        {
            try
            {
                _OnLostConnection();
            }
            catch (Exception)
            {
            }

        }, null, new TimeSpan(0, _LostConnectionTimerIntervalInMinutes, 0), new TimeSpan(-1));
    }
}
