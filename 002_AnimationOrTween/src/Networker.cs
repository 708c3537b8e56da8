/*
 * Turns a stream of hex-encoded text chunks into framed binary packets and dispatches each one to
 * a registered handler. Its public underscore-prefixed methods take a string argument; they record
 * connection state and, on connect, reset the receive buffer. `_OnReceive` decodes each chunk into
 * bytes and queues it in `m_DataList` under a lock. Every frame, `Update` reads a 4-byte size and
 * a 4-byte id from the queued bytes, then reads the payload and calls the handler that `Connect`
 * registered for that id. `m_Index` is the shared read offset into the first queued chunk, and
 * `m_PacketSize` keeps a size that has been read until its whole body arrives.
 */
using UnityEngine;
using System.IO;
using System;

using System.Collections.Generic;

using SpringCat.NET.Logging;
using SpringCat.NET.Network;
using SpringCat.NET.Network.TCP;
using SpringCat.NET.Wave;
using System.Text;


public class Networker : MonoBehaviour 
{
    private enum STATE
    {
        DISCONNECTED,
        CONNECTING,
        CONNECTED
    };

    private enum MODE
    {
        LOGIN_MEMBER,
        LOGIN_GUEST,
        JOIN_MEMBER
    };

    private int m_Index;
    private bool m_isConnected = false;

    /// <summary>
    /// Maps a message type id to its handler; `Connect` fills it only while it is empty, so
    /// repeated calls do not add duplicate keys.
    /// </summary>
    private Dictionary<object, DispatchFunction<SpringCat.NET.Wave.Link>> functors_ = new Dictionary<object, DispatchFunction<SpringCat.NET.Wave.Link>>();

    private STATE state;

    private UTF8Encoding encode = new UTF8Encoding();

    // Singleton.
    private static Networker msInstance = null;

    List<byte[]> m_DataList = new List<byte[]>();

    /// <summary>
    /// A value of -1 means no size header has been read for the current packet.
    /// </summary>
    int m_PacketSize = -1;

    public void _OnConnect(string param)
    {
        Debug.Log("CF_OnConnect");
        // Clearing the queue and both read markers means a new connection never resumes parsing
        // partway through bytes left from an earlier one.
        Instance.OnConnect(null);
        lock (m_DataList)
        {
            m_DataList.Clear();
        }
        m_Index = 0;
        m_PacketSize = -1;
    }

    public void _OnBeginConnect(string param)
    {
        Debug.Log("CF_OnBeginConnect");
        Instance.OnBeginConnect();
    }

    public void _OnFailed(string param)
    {
        Debug.Log("CF_OnFailed");
        Instance.OnFailed();
    }

    public void _OnDisConnect(string param)
    {
        Debug.Log("CF_OnDisConnect");
        Instance.OnDisconnect();
    }

    public void _OnReceive(string data)
    {
        byte[] bytes = encode.GetBytes(data);
        // Each pair of characters yields one byte, the first character giving the high nibble; an
        // odd trailing character is dropped.
        byte[] retVal = new byte[data.Length / 2];

        for (int i = 0; i < data.Length / 2; i++)
        {
            byte n1 = (byte)(bytes[i * 2] - 48);  //asciicode '0' =48, '1'=49
            byte n2 = (byte)(bytes[i * 2 + 1] - 48);

            // For example "12" gives 1 * 16 + 2 = 18.
            retVal[i] = (byte)(n1 * 16 + n2); //2진수 1111 0000=> 16^1*1 + 16^0*0  
        }

        lock (m_DataList)
        {
            m_DataList.Add(retVal);
        }
    }

    void _UpdateBlueToothNetwork()
    {
        if (!isConnected)
            return;

        do
        {
            // The size is read once per packet and kept across frames, because its 4 bytes are
            // consumed even when the body has not fully arrived.
            if (m_PacketSize < 0)
            {
                m_PacketSize = _GetPacketSize();
            }
            Debug.Log("PacketSize:" + m_PacketSize);
            Debug.Log("RecevieSize:" + _GetBufSize());

            // 리시브 사이즈와 패킷사이즈를 비교해서 같으면 process
            if (m_PacketSize >= 0 && m_PacketSize <= _GetBufSize() )
            {
                MemoryStream ms = new MemoryStream();
                uint type = _GetPacketID();

                // The 4 id bytes have already been read, so the payload is the size minus 4.
                _GetPacketData(ms, m_PacketSize - 4);
                Debug.Log("Packet:" + type);

                if (functors_.ContainsKey(type) == false)
                {
                    Log.Debug("Unhandled message {0}", type);
                    m_PacketSize = -1;
                    // The packet's bytes are already consumed, so it is skipped and `continue`
                    // goes to the loop test for the next packet.
                    continue;
                }
                ms.Position = 0;
                functors_[type](null, ms);
                m_PacketSize = -1;
                Debug.Log("BufferSize:" + _GetBufSize());
            }
            else
                break;

        } while (_GetBufSize() > 0);

    }

    int _GetBufSize()
    {
        int total = 0;
        lock (m_DataList)
        {
            foreach (byte[] bytes in m_DataList)
            {
                total += bytes.Length;
            }
        }
        // Bytes before `m_Index` have been read but not yet dropped from the first chunk.
        return total - m_Index;
    }

    // 패킷 사이즈를 얻는다. 
    int _GetPacketSize()
    {
        byte[] size = new byte[4];
        int index = m_Index;
        int size_index = 0;

        lock (m_DataList)
        {
            foreach (byte[] bytes in m_DataList)
            {
                // The 4 bytes may span chunk boundaries, so copying resumes in the next chunk
                // where the previous one ended.
                while (index < bytes.Length && size_index < 4 )
                {
                    size[size_index] = bytes[index];
                    size_index++;
                    index++;
                }

                if (size_index == 4)
                    break;

                // Rebases the offset for the next chunk; if `m_Index` already lies past the first
                // chunk, that chunk is skipped entirely.
                index -= bytes.Length;
            }
        }
        if (size_index >= 4)
        {
            // Chunks are not removed here, so `m_Index` may point beyond the first chunk until
            // `_GetPacketData` drops it.
            m_Index += 4;
            // Reversing the bytes makes the first received byte the most significant on a
            // little-endian platform.
            Array.Reverse(size);
            return BitConverter.ToInt32(size, 0);
        }
        
        return -1;
    }

    uint _GetPacketID()
    {
        byte[] id = new byte[4];
        int index = m_Index;
        int type_index = 0;

        lock (m_DataList)
        {
            foreach (byte[] bytes in m_DataList)
            {
                while (index < bytes.Length && type_index < 4)
                {
                    id[type_index] = bytes[index];
                    type_index++;
                    index++;
                }

                if (type_index == 4)
                    break;
                index -= bytes.Length;
            }
        }
        if (type_index >= 4)
        {
            m_Index += 4;
            Array.Reverse(id);
            return BitConverter.ToUInt32(id, 0);
        }

        // Returns 0 when fewer than 4 bytes are buffered, without advancing `m_Index`.
        return 0;
    }

    int _GetPacketData(MemoryStream ms, int size )
    {
        int data_count = 0;

        lock (m_DataList)
        {
            if (m_DataList.Count > 0)
            {
                // Iterates over a copy because fully read chunks are removed from the list during
                // the loop.
                foreach (byte[] bytes in m_DataList.ToArray())
                {
                    while (m_Index < bytes.Length && data_count < size)
                    {
                        ms.WriteByte(bytes[m_Index]);
                        data_count++;
                        m_Index++;
                    }

                    if (m_Index >= bytes.Length)
                    {
                        m_DataList.Remove(bytes);
                        // Rebases the offset onto the next chunk. For example, with chunks of 3
                        // and 10 bytes and `m_Index` 8 after both headers, the first chunk is
                        // dropped and reading starts at offset 5 in the second.
                        m_Index -= bytes.Length;
                    }

                    // 데이터가 다 쓰여졌으면, 브레이크 
                    if (data_count == size)
                        break;
                }
            }
        }

        return data_count;
    }
    
    //////////////////////////////////////////////////////////////////////////
    // Properties.
    //
    public static Networker Instance
    {
        get { return msInstance; }
    }

    public bool isConnected
    {
        get { return m_isConnected; }
    }

    //////////////////////////////////////////////////////////////////////////
    // MonoBehaviour
    //
    void OnEnable()
    {
        // Only the first enabled instance becomes the singleton, and it is kept across scene
        // loads.
        if (msInstance == null)
        {
            msInstance = this;
            DontDestroyOnLoad(this);
        }

    }

    void OnDisable() 
    {
    }

    void OnBeginConnect()
    {
        state = STATE.CONNECTING;
    }

    void OnConnect(SpringCat.NET.Network.TCP.Link link)
    {
        state = STATE.CONNECTED;
        m_isConnected = true;
    }

    void OnDisconnect()
    {
        state = STATE.DISCONNECTED;
        m_isConnected = false;
        // Every disconnect, including a failure through `OnFailed`, sends the game back to its
        // title mode.
        gameprocess.Instance.settitlemode();
    }
    void OnFailed()
    {
        m_isConnected = false;
        OnDisconnect();
    }

    void Update()
    {
        _UpdateBlueToothNetwork();
    }

    /// <summary>
    /// Only registers handlers and marks the state as connecting; it always returns true.
    /// </summary>
    public bool Connect()
    {
        if( functors_.Count == 0)
        {
            functors_.Add(SENDINFO.StaticTypeInfo().Id, Protocol.On_SENDINFO);
            functors_.Add(SENDALLINFO.StaticTypeInfo().Id, Protocol.On_SENDALLINFO);
            functors_.Add(PlayReady.StaticTypeInfo().Id, Protocol.On_PlayReady);
            functors_.Add(SetScore.StaticTypeInfo().Id, Protocol.On_SetScore);
        }
        state = STATE.CONNECTING;
        return true;
    }

    public void Disconnect() { }

    public void Send(IObjectBase msg)
    {
        byte[] header = null;
        MemoryStream ms = new MemoryStream();
        // swap to big endian.
        //
        BinaryWriter bw = new BinaryWriter(ms);

        // size
        uint msg_size = (uint)msg.Size() + sizeof(uint);
        header = BitConverter.GetBytes(msg_size);
        // `BinaryWriter` writes little-endian, so reversing first puts the bytes on the stream in
        // big-endian order.
        Array.Reverse(header);
        msg_size = BitConverter.ToUInt32(header, 0);
        bw.Write(msg_size);                            // uint32 : length 	4

        // type
        header = BitConverter.GetBytes(msg.RuntimeTypeInfo().Id);
        Array.Reverse(header);
        uint msg_type = BitConverter.ToUInt32(header, 0);

        bw.Write(msg_type); // uint32 : id 	4
        if (msg.Serialize(ms))
        {
            byte[] send_msg = ms.ToArray();

        }
    }
}
