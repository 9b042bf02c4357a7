/*
 * Shares one object between processes of the player over a named IPC channel. InitIpcServer
 * publishes an IpcData under a fixed URI, and InitIpcClient obtains a proxy to that object, so a
 * client process can hand arguments over with AddArgs while ClearArgs empties the buffer. Both
 * argument methods lock a named mutex whose name equals the object URI. CloseChannel releases
 * whatever object and channels Globals holds and runs at the start of each Init method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Security.Principal;
using System.Threading;

namespace RandomPlayer
{
    public class IpcData : MarshalByRefObject
    {
        /// <summary>
        /// Incremented by InitIpcClient right after connecting, which makes the first real call
        /// through the proxy.
        /// </summary>
        public int m_Test;
        public bool m_EndFlg;
        public uint m_TimeStamp;
        public int m_ServerPid;
        /// <summary>
        /// Counts AddArgs batches since the last ClearArgs; m_ArgsLength mirrors m_Args.Count.
        /// </summary>
        public int m_ArgsAddCount;
        public ArrayList m_Args;
        public int m_ArgsLength;

        //リモートオブジェクトは寿命有限があって、念のため寿命を無限にしておく。
        //寿命が無限にしてくと、ゾンビ化する
        public override object InitializeLifetimeService()
        {
            return null;
        }

        #region Program.cs

        //IPC Server と IPC Clientでデータをやり取りするためのチャンネルをクローズする
        public static void CloseChannel()
        {
            // The published object is disconnected before its channel is unregistered.
            if (Globals.s_ServerChannel != null)
            {
                if (Globals.s_IpcData != null)
                {
                    RemotingServices.Disconnect(Globals.s_IpcData);
                    Globals.s_IpcData = null;
                }

                if (Globals.s_ServerChannel != null)
                {
                    ChannelServices.UnregisterChannel(Globals.s_ServerChannel);
                    Globals.s_ServerChannel = null;
                }
            }

            if (Globals.s_ClientChannel != null)
            {
                if (Globals.s_ClientChannel != null)
                {
                    ChannelServices.UnregisterChannel(Globals.s_ClientChannel);
                    Globals.s_ClientChannel = null;
                }
            }
        }

        //IPC Server と IPC Clientで データをやり取りするために、IPCサーバーを起動する
        public static void InitIpcServer()
        {
            RemotingException re = null;

            // Any earlier channels are released first so a new registration does not clash with
            // them.
            CloseChannel();

            //アプリケーションの二重起動防止用のキー文字をチャンネルのIDにする
            try
            {
                Globals.s_ServerChannel = CreateServerChannel();
            }
            catch (RemotingException err)
            {
                re = err;
                System.Diagnostics.Debug.WriteLine("InitIpcServer()" + re.Message);

                //デバッグ用 プロセスのチェック
                Utility.EndProcess();

                // After a RemotingException, Utility.EndProcess runs and creation is retried once;
                // a second failure propagates to the caller.
                Globals.s_ServerChannel = CreateServerChannel();
            }

            //チャンネルを登録する。
            ChannelServices.RegisterChannel(Globals.s_ServerChannel, (IChannel)Globals.s_ServerChannel is ISecurableChannel);

            //IPCを、外部公開する
            Globals.s_IpcData = new IpcData();

            Globals.s_IpcData.m_Test = 0;
            Globals.s_IpcData.m_TimeStamp = 0;
            // Records the server's own process id for whoever holds the object.
            Globals.s_IpcData.m_ServerPid = Process.GetCurrentProcess().Id;

            Globals.s_IpcData.m_ArgsAddCount = 0;
            Globals.s_IpcData.m_Args = new ArrayList();
            Globals.s_IpcData.m_ArgsLength = 0;

            RemotingServices.Marshal(Globals.s_IpcData, "IpcData", typeof(IpcData));
        }

        //チャンネルは起動したユーザーのみ接続でき、受け取る型は基本の型に限る
        private static IpcServerChannel CreateServerChannel()
        {
            Hashtable props = new Hashtable();
            // This port name must match the host part of the URI in InitIpcClient and in the mutex
            // names.
            props["portName"] = "ST_" + "RandomPlayer";
            props["authorizedGroup"] = WindowsIdentity.GetCurrent().Name;

            BinaryServerFormatterSinkProvider provider = new BinaryServerFormatterSinkProvider();
            provider.TypeFilterLevel = TypeFilterLevel.Low;

            return new IpcServerChannel(props, provider);
        }

        //IPC Server と IPC Clientで データをやり取りするために、クライアントを起動する
        public static void InitIpcClient()
        {
            RemotingException re = null;

            CloseChannel();

            try
            {
                Globals.s_ClientChannel = new IpcClientChannel();
                ChannelServices.RegisterChannel(Globals.s_ClientChannel, (IChannel)Globals.s_ClientChannel is ISecurableChannel);

                // Activator.GetObject only builds a proxy; the m_Test increment is the first call
                // that reaches the server, so a missing server surfaces there.
                Globals.s_IpcData = (IpcData)Activator.GetObject(typeof(IpcData),
                    "ipc://" + "ST_" + "RandomPlayer" + "/"
                    + "IpcData");

                Globals.s_IpcData.m_Test++;
            }
            catch (RemotingException err)
            {
                re = err;
                System.Diagnostics.Debug.WriteLine("InitIpcClient()" + re.Message);

                // On failure it waits one second and returns without rethrowing.
                Module1.Sleep(1000u);
            }
        }

        //引数を送信バッファまで、配列を追加するメソッド
        public void AddArgs(ArrayList addData)
        {
            // An empty batch returns early, so m_ArgsAddCount is not incremented.
            if (addData.Count == 0)
            {
                return;
            }

            string lockName = "ipc://" + "ST_" + "RandomPlayer" + "/"
                + "IpcData";

            ArrayList ar = null;

            //-------------------
            Mutex mutex = new Mutex(false, lockName);

            try
            {
                mutex.WaitOne();
                ar = this.m_Args;
                ar.AddRange(addData);
                this.m_Args = ar;
                // The length tracks the list, e.g. 2 stored arguments plus 3 added give 5.
                this.m_ArgsLength = ar.Count;

                this.m_ArgsAddCount++;
            }
            finally
            {
                // Released in finally so an exception does not leave the mutex held; a new Mutex
                // is opened and closed on every call.
                mutex.ReleaseMutex();
                mutex.Close();
            }
            //-------------------

            return;
        }

        //送信バッファの引数をクリアするメソッド
        public void ClearArgs()
        {
            string lockName = "ipc://" + "ST_" + "RandomPlayer" + "/"
                + "IpcData";

            //-------------------
            Mutex mutex = new Mutex(false, lockName);

            try
            {
                mutex.WaitOne();
                // All three fields are reset together under the lock so readers never see a
                // partial clear.
                this.m_ArgsAddCount = 0;
                this.m_Args = new ArrayList();
                this.m_ArgsLength = 0;
            }
            finally
            {
                mutex.ReleaseMutex();
                mutex.Close();
            }
            //-------------------

            return;
        }

        #endregion
    }
}
