/*
 * A first-in, first-out queue of objects in which Push appends a node at the tail and Pop removes
 * the head. Both hold one Mutex, so only one thread at a time changes the head, tail and count.
 * Pop returns null when the list is empty, so a stored null looks the same as an empty list.
 * Disposing the list closes and drops the mutex, so Push and Pop must not be called after that.
 */
using System.Threading;

namespace JALTETRA.WAR.Helper
{
	public class PELNETOThreadSafeLinkList : PELNETODisposableObject
	{

		public class Node : PELNETODisposableObject
		{
			PELNETOThreadSafeLinkList.Node mudoNext;
			private object mData;

			public PELNETOThreadSafeLinkList.Node Next { get { return mudoNext; } set { mudoNext = value; } }
			public object Data { get { return mData; } set { mData = value; } }


			public Node()
			{
				mudoNext = null;
				mData = null;
			}

			~Node()
			{
				Dispose(false);
			}

			protected override void Dispose( bool disposing )
			{
				if ( disposing && !IsDisposed )
				{
					mudoNext = null;
					mData = null;
				}
				base.Dispose( disposing );
			}
		}

		protected PELNETOThreadSafeLinkList.Node mudoHead;
		protected PELNETOThreadSafeLinkList.Node mudoTail;

		protected int mintCount;
		protected bool mblnDoNotAdd;

		public int Count { get { return mintCount; } }
		protected Mutex mMutex = new Mutex();

		public PELNETOThreadSafeLinkList()
		{
		}

		public virtual bool DoNotAdd
		{
			get { return mblnDoNotAdd; }
			set { mblnDoNotAdd = value; }
		}

		public virtual void Push( object e )
		{
			// A list closed to additions keeps what it holds and takes nothing more.
			if ( mblnDoNotAdd )
			{
				return;
			}
			mMutex.WaitOne();
			PELNETOThreadSafeLinkList.Node udoNewNode = new Node();
			udoNewNode.Data = e;
			// An empty list has both ends null, so the first node becomes both head and tail.
			if ( mudoTail == null )
			{
				mudoTail = udoNewNode;
				mudoHead = udoNewNode;
			}
			else
			{
				mudoTail.Next = udoNewNode;
				mudoTail = udoNewNode;
			}
			mintCount++;
			mMutex.ReleaseMutex();
		}

		public virtual object Pop()
		{
			object udoRetVal = null;
			mMutex.WaitOne();
			PELNETOThreadSafeLinkList.Node udoRetObj = null;
			if ( mudoHead != null )
			{
				udoRetObj = mudoHead;
				mudoHead = mudoHead.Next;
				// Taking the last node leaves head null, so tail is cleared too, or the next Push
				// would link onto a removed node.
				if ( mudoHead == null )
				{
					mudoTail = null;
				}
			}
			if ( udoRetObj != null )
			{
				mintCount--;
				// Data is read before Dispose because disposing a node clears its Data.
				udoRetVal = udoRetObj.Data;
				udoRetObj.Dispose();
			}
			mMutex.ReleaseMutex();
			return udoRetVal;
		}

		~PELNETOThreadSafeLinkList()
		{
			Dispose( false );
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && !IsDisposed )
			{
				try
				{
					if ( mMutex != null )
					{
						mMutex.Close();
						mMutex = null;
					}
				}
				catch
				{
				}

			}

			base.Dispose( disposing );
		}
	}
}
