namespace Com.Google.Android.Gms.Common.Api
{
	/// <summary>
	///  <para>Result of an operation. A status indicating success or failure is part of all result types.  </para>
	/// </summary>
	public interface Result
	{
		global::Com.Google.Android.Gms.Common.Api.Status getStatus();
	}
	/// <summary>
	/// R is bound to Result, so every callback argument carries a Status through getStatus.
	/// </summary>
	public interface ResultCallback<R>
	
		where R : global::Com.Google.Android.Gms.Common.Api.Result
	{
		void onResult(R arg_Result_1);
	}
}
