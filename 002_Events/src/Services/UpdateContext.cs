/*
 * Obsolete update context whose TakeLock and ReleaseLock do nothing; instances come from the
 * constructor, Create, or the shared DummyContext.
 */
using System;

namespace Events.Services
{
  [Obsolete]
  public class UpdateContext
  {
	  private const string LTAG = "UpdateContext";
	  private bool _locked;
	  private readonly object _syncContext = new object();
	  public static readonly UpdateContext DummyContext = new UpdateContext();

	  public UpdateContext()
	  {
	  }

	  internal static UpdateContext Create()
	  {
		  return new UpdateContext();
	  }

	  public void TakeLock()
	  {
	  }

	  public void ReleaseLock()
	  {
	  }
  }
}
