/*
 * Scales timeline heights by per-period factors so that some stretches of time draw larger or
 * smaller than their real length. LoadTimeIntervals merges the registered day breaks (factor 0)
 * with stored curvature entities, sorts them, and fills a map in which the gaps between
 * neighbouring entries get factor 1. It rebuilds the map at construction, when the cache-cleared
 * notification arrives, and whenever breaks change. CalculateHeightInPixels measures a span in one
 * piece when the span is linear, and otherwise cuts it at NextBreak and recurses on the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Events.DAL.Accessors;
using Events.Domain.Entities;
using Events.Utils;

namespace Events.Services.TimeCurvature
{
  internal sealed class TimeCurvatureService : ITimeCurvatureService
  {
    private const string Tag = "TimeCurvatureService";
    /// <summary>
    /// Replaced wholesale on each load, so stale intervals never survive a reload.
    /// </summary>
    private Dictionary<DateTimeInterval, float> _curveByTimeIntervalMap;
    /// <summary>
    /// Day breaks become factor-0 entries, so time inside a break adds no height.
    /// </summary>
    private List<DateTimeInterval> _daybreaks = new List<DateTimeInterval>();

    public TimeCurvatureService()
    {
      // Stored curvatures may change after a cache clear, so the map is rebuilt from the accessor
      // then.
      Mvx.Resolve<NotificationCenter>().AddObserverForNotification(
        StandartNotificationsList.CacheCleared, LoadTimeIntervals);

      LoadTimeIntervals();
    }

    void LoadTimeIntervals()
    {
      _curveByTimeIntervalMap = new Dictionary<DateTimeInterval, float>();

      var accessor = new TimeCurvatureAccessor();

      // Sorting after the merge lets the loop below insert each gap between consecutive entries.
      var curvatures =
        CheckForOverlaps(accessor.All())
          .OrderBy(c => c.StartLocal).ToList();

      int count = curvatures.Count;
      if (count == 0)
      {
        return;
      }

      var first = curvatures[0];
      _curveByTimeIntervalMap.Add(new DateTimeInterval(first.StartLocal, first.EndLocal), first.CurvatureFactor);

      if (count == 1)
      {
        return;
      }

      // loop over rest of segments, adding gaps inbetween 
      DateTime prevEnd = first.EndLocal;
      for (int i = 1; i < count; i++)
      {
        var curve = curvatures[i];

        // add the gap from last
        var interval = new DateTimeInterval(prevEnd, curve.StartLocal);
        // Gaps keep real scale (factor 1), so time between two curved periods is measured
        // linearly.
        _curveByTimeIntervalMap.Add(interval, 1.0f);

        // add the curvature with real interval
        _curveByTimeIntervalMap.Add(new DateTimeInterval(curve.StartLocal, curve.EndLocal), curve.CurvatureFactor);

        prevEnd = curve.EndLocal;
      }
    }

    float CurvatureForTime(DateTime time)
    {
      const float defaultFactor = 1.0f;
      float factor = defaultFactor;
      try
      {
        float curvatureFactor = factor;

        // If several intervals contain the time, the first match wins.
        var values = _curveByTimeIntervalMap.Where(kv => kv.Key.Contains(time)).Select(kv => kv.Value);

        if(values.Any())
        {
          curvatureFactor = values.First();
        }

        // Negative factors are ignored and fall back to 1; zero is kept, which collapses breaks.
        if (curvatureFactor >= 0)
        {
          factor = curvatureFactor;
        }
      }
      catch (Exception)
      {
        Log.Error(Tag, "Incorrect json! curvature of time values overlaped");
      }

      return factor;
    }

    bool IsIntervalLinear(DateTimeInterval interval)
    {
      // A span is treated as linear when it sits inside one mapped interval, or lies wholly before
      // the first interval or after the last.
      if( _curveByTimeIntervalMap.Count == 0 || _curveByTimeIntervalMap.Any(kv => kv.Key.Contains(interval)))
      {
        return true;
      }

      var limit = _curveByTimeIntervalMap.Select(kv => kv.Key.Beginning).First();
      var lastlimit = _curveByTimeIntervalMap.Select(kv => kv.Key.End).Last();

      return (interval.End >= lastlimit && interval.Beginning >= lastlimit) ||
             (interval.Beginning < limit && interval.End < limit);
    }

    IEnumerable<TimeCurvatureEntity> CheckForOverlaps(ICollection<TimeCurvatureEntity> source)
    {
      var curvatureEntities = new List<TimeCurvatureEntity>(source.Count);

      foreach (DateTimeInterval brk in _daybreaks)
      {
        curvatureEntities.Add(new TimeCurvatureEntity()
          {
            StartLocal = brk.Beginning,
            EndLocal = brk.End,
            CurvatureFactor = 0
          });
      }

      // A source entry is dropped when an entry already accepted lies inside it or strictly
      // encloses it; accepted entries include breaks and earlier source items.
      foreach (var curvature in source.Where(src => !curvatureEntities.Any(e => (e.StartLocal >= src.StartLocal && e
        .EndLocal <= src.EndLocal) || (e.StartLocal < src.StartLocal && e.EndLocal > src.EndLocal))))
      {
        curvatureEntities.Add(curvature);
      }

      return curvatureEntities;
    }

    DateTime NextBreak(DateTime time)
    {
      try
      {
        // SingleOrDefault throws when more than one interval contains the time; the catch then
        // returns MinValue.
        var nextBreak = _curveByTimeIntervalMap.Where(kv => kv.Key.Contains(time)).Select(kv => kv.Key).SingleOrDefault();

        if( nextBreak != null)
        {
          return nextBreak.End;
        }
          
        // Past every interval there is no further cut point.
        if(_curveByTimeIntervalMap.All(kv => kv.Key.End <= time))
        {
          return DateTime.MinValue;
        }

        if(_curveByTimeIntervalMap.All(kv => kv.Key.Beginning > time))
        {
          // Before all intervals, the next cut is where the mapped intervals begin.
          return _curveByTimeIntervalMap.Select(kv => kv.Key.Beginning).First();
        }

        Log.Debug(Tag, "unknow error at TimeCurvatureService.NextBreak(time:{0})", time.ToString());
        return DateTime.MinValue;
      }

      catch (Exception)
      {
        return DateTime.MinValue;
      }
    }

    #region public methods

    public void AddDayBreak(DateTimeInterval interval)
    {
      _daybreaks.Add(interval);
      LoadTimeIntervals();
    }

    public void RemoveAllbreaks()
    {
      _daybreaks = new List<DateTimeInterval>();
      LoadTimeIntervals();
    }

    public float CalculateHeightInPixels(DateTimeInterval interval, float pixelsInMinute)
    {
      return CalculateHeightInPixels(interval.Beginning, interval.End, pixelsInMinute);
    }

    public float CalculateHeightInPixels(DateTime start, DateTime end, float pixelsInMinute)
    {
      var currentInterval = new DateTimeInterval(start, end);

      if (IsIntervalLinear(currentInterval))
      {
        return CalculateLinearInterval(start, end, pixelsInMinute);
      }

      float height = 0;
      DateTime nextBreak = NextBreak(start);

      // A MinValue or earlier cut means no usable split, so the whole span is measured at the
      // start's factor.
      if (nextBreak <= start)
      {
        return CalculateLinearInterval(start, end, pixelsInMinute);
      }

      // Example: 9:30–10:30 with 2 px/min and 10:00–11:00 at 0.5. NextBreak gives 10:00, so 30·2·1
      // = 60 here, and the rest of the span at 0.5 adds 30·2·0.5 = 30, for 90 in total.
      height += CalculateLinearInterval(start, nextBreak, pixelsInMinute);

      height += CalculateHeightInPixels(nextBreak, end, pixelsInMinute);

      return height;
    }

    private float CalculateLinearInterval(DateTime start, DateTime end, float pixelsInMinute)
    {
      // The factor is sampled only at the start, which is why the caller splits the span first.
      float curvature = CurvatureForTime(start);
      double minutes = (end - start).TotalMinutes;
      float result = (float)(minutes * pixelsInMinute * curvature);

      return result;
    }

    #endregion

    public static ITimeCurvatureService Creator()
    {
      return new TimeCurvatureService();
    }
  }
}
