/*
 * Holds one sign-in record linking a NewsID to a SenderID and ReceiverID, with Seen and Passed
 * flags, an Appraisal string and a SignDate; every property is a plain get/set over a private
 * field.
 */
using System;

namespace VELVOZO.Model
{
	//会签模块 - 数据模型
  public class SignInInfo
  {
    private int _id;
    private int _newsId;
    private int _senderId;
    private int _receiverId;
    private bool _seen;
    private string _appraisal="";
    private bool _passed;
    /// <summary>
    /// Not initialized, so until set it stays DateTime.MinValue, the default for the struct.
    /// </summary>
    private DateTime _signDate;

    public SignInInfo()
    {
    }

    public int ID
    {
      get	{	return _id;	}
    	set	{	_id = value;	}
    }
    public int NewsID
    {
    	get	{	return _newsId;	}
    	set	{	_newsId = value;	}
    }
    public int SenderID
    {
    	get	{	return _senderId;	}
    	set	{	_senderId = value;	}
    }
    public int ReceiverID
    {
    	get	{	return _receiverId;	}
    	set	{	_receiverId = value;	}
    }
    public bool Seen
    {
    	get	{	return _seen;	}
    	set	{	_seen = value;	}
    }
    public string Appraisal
    {
    	get	{	return _appraisal;	}
    	set	{	_appraisal = value;	}
    }
    public bool Passed
    {
    	get	{	return _passed;	}
    	set	{	_passed = value;	}
    }
    public DateTime SignDate
    {
    	get	{	return _signDate;	}
    	set	{	_signDate = value;	}
    }
  }
}
