/*
 * Pairs a KeyID with a NewsID under its own ID, all ints defaulting to zero, exposed through plain
 * get/set properties without validation.
 */
namespace VELVOZO.Model
{
	//相关新闻 - 数据模型
  public class RelateNewsInfo
  {
    private int _id;
    private int _keyId;
    private int _newsId;
    public RelateNewsInfo()
    {
    }
    public int ID
    {
      get	{	return _id;	}
    	set	{	_id = value;	}
    }
    public int KeyID
    {
    	get	{	return _keyId;	}
    	set	{	_keyId = value;	}
    }
    public int NewsID
    {
    	get	{	return _newsId;	}
    	set	{	_newsId = value;	}
    }
  }
}
