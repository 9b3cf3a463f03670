using System.Collections.Generic;
using UnityEngine;

public partial class AnalyticsController : MonoBehaviour
{
	private bool checkEventLoading;
	private bool isCanLogEvent;

	/// <summary>
	/// Static, so every AnalyticsController shares this one reference.
	/// </summary>
	public static AnalyticsController instance;

	private void Awake() { }

	public void InitAnalytic() { }
	/// <summary>
	/// paramValue is a float while the other five values are strings; each value pairs by position
	/// with the parameter name of the same number.
	/// </summary>
	public void LogEvent6ParamValue(string eventName, string paramName1, string paramName2,
        string paramName3, string paramName4, string paramName5, string paramName6,
        float paramValue, string paramValue2, string paramValue3, string paramValue4, string paramValue5, string paramValue6) { }
	public void LogEvent() { }

	private void LogEventLoadStart() { }
	public void LogEventLoadEnd() { }

	public void TutorialBegin() { }
	public void TutorialStep(int step) { }
	public void TutorialComplete() { }

	private string Internet() { return null; }

	private string ConvertPlayTime() { return null; }

	public void LevelStart() { }
	public void LevelEnd(string result) { }

	public void RateShow(string ratePosition) { }
	public void RateNotNow() { }
	public void RateSubmit(int rateStar) { }

	public void AdVideoLoadSuccess(string adVideoPosition) { }
	/// <summary>
	/// All four error fields are strings, so numeric error codes must be converted before the call.
	/// </summary>
	public void AdVideoLoadFailed(string adVideoPosition, string adErrorDomain, string adErrorCode, string adErrorMessage, string adErrorResponse) { }
	public void AdVideoShow(string adVideoPosition) { }
	public void AdVideoReward(string adVideoPosition, string typeReward) { }

	public void AdInterLoad(string adInterPosition) { }
	public void AdInterLoadSucess(string adInterPosition) { }
	public void AdInterLoadFailed(string adInterPosition, string adErrorDomain, string adErrorCode, string adErrorMessage, string adErrorResponse) { }
	public void AdInterShow(string adInterPosition) { }

	public void AdOpenLoad(string adOpenPosition) { }
	public void AdOpenLoadSucess(string adOpenPosition) { }
	public void AdOpenLoadFailed(string adOpenPosition, string adErrorDomain, string adErrorCode, string adErrorMessage, string adErrorResponse) { }
	public void AdOpenShow(string adOpenPosition) { }

	public void AdBannerShow() { }
	public void AdBannerLoadSuccess() { }
	public void AdBannerLoadFailed(string adErrorDomain, string adErrorCode, string adErrorMessage, string adErrorResponse) { }

	/// <summary>
	/// Thống kê khi người dùng thực hiện mua sắm item trong game bằng tiền ảo.
	/// </summary>
	public void SpendVitualCurrency(string itemName, string virtualCurrenyName, int value) { }

	/// <summary>
	/// Thống kê khi người chơi đạt được loại tiền ảo, bất kể phương pháp.
	/// </summary>
	public void EarnVirtualCurrency(string source, string virtualCurrenyName, int value) { }

	/// <summary>
	/// Static, so it sees only its arguments and static fields such as the campaign count lists,
	/// never the instance flags.
	/// </summary>
	static bool IsAvailableToFirstLogEventCount(string eventName, int count, List<int> listCount) { return default; }

	/// <summary>
	/// These static lists are shared by all instances and stay null until assigned.
	/// </summary>
	public static List<int> listLevelCompleteCountLogCampaign;
	private void CampaignCompleteLevel(int number) { }
	public void CampainLevelComplete() { }
	/// <summary>
	/// Shared and null at start, like listLevelCompleteCountLogCampaign.
	/// </summary>
	public static List<int> listAdCountLogCampaign;
	private void CampaignAdTotalView(int number) { }
	public void TotalAdsView() { }
	private void CampaignAdInterView(int number) { }
	public void TotalInterView() { }
	private void CampaignAdVideoView(int number) { }
	public void TotalVideoView() { }

	/// <summary>
	/// Shared and null at start, like the other campaign count lists.
	/// </summary>
	public static List<int> listDayCountLogCampaign;
	private void CampaignDay() { }
	public void SetCampaignDay() { }

	/// <summary>
	/// Shared and null at start, like the other campaign count lists.
	/// </summary>
	public static List<int> listSessionCountLogCampaign;
	private void CampaignSession() { }
	public void SetCampaignSession() { }

	private void CampaignFirstOpen() { }
	public void SetCampaignFirstOpen() { }

	public void SettingSound(string value) { }
	public void SettingMusic(string value) { }
	public void SettingVibrate(string value) { }

	/// <summary>
	/// Thống kê khi người chơi bắt đầu hoạt động sau khi mở ứng dụng
	/// </summary>
	public void GeneralUserActive() { }


	/// <summary>
	/// Thống kê khi màn hình Loading bắt đầu
	/// </summary>
	public void LoadingStart() { }

	/// <summary>
	/// Thống kê khi logo màn hinh Loading mất đi
	/// </summary>
	public void LoadingEnd(string loadingTime) { }

	/// <summary>
	/// Thống kê khi người chơi Unlock skin Type
	/// </summary>
	public void SkinUnlock(UnlockType unlockType, PlayerPrefsManager.TypePlayer skinType, int id) { }

	/// <summary>
	/// Thống kê khi người chơi sử dụng Skin
	/// </summary>
	public void SkinUsed(string skinType, int id) { }
}
