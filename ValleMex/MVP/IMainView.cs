/*
 * Contract for the main window. A presenter pushes scan, fix, license, update and system values
 * into it through Update, Set and Show members, toggles controls with Enable and Show flags, and
 * receives user actions through events. Most properties are set-only, so the view's state cannot
 * be read back through this interface. Visible and SystemIsShuttingDown are the only properties
 * that can be both read and written.
 */
using System;

namespace ValleMex.MVP
{
	public interface IMainView
	{
		/// <summary>
		/// Passes one string with each settings click.
		/// </summary>
		event Action<string> OnSettingsClick;

		bool Visible
		{
			get;
			set;
		}

		/// <summary>
		/// Error groups are addressed by an integer id, both for their value and for their
		/// progress.
		/// </summary>
		void UpdateErrorGroupValue(int groupId, int value);

		void UpdateErrorGroupProgress(int groupId, int progress);

		void UpdateTotalErrors(string value);

		void UpdateProgressSection(string status);

		void UpdateLastIssueFound(string issue);

		void UpdateSystemStatus(string status);

		void UpdateSystemLastScanTime(string time);

		void UpdateThreatsDetected(int value);

		void UpdateTotalIssuesCorrected(int value);

		void UpdateSummaryTotalIssues(int value);

		void MeterStatusChange(int totalErrors);

		void UpdateSystemInfo(string system, string OS, string OSArchitecture, string RAM, string CPU);

		void LoadHtmlPage(string htmlPath);

		/// <summary>
		/// A second overload further down takes only the show flag, without the error count.
		/// </summary>
		void ShowPopupWait(bool show, int errorCount);

		/// <summary>
		/// urlParams may be omitted, in which case it is null.
		/// </summary>
		void NavigateToTab(string tabName, string urlParams = null);

		void StartStopScanProgressBar(string state);

		void StartStopDownloadProgressBar(int state);

		void StartStopFixProgressBar(int state, int plength);

		/// <summary>
		/// One of only two methods here that return a value; the other is islicenceStatusValid.
		/// </summary>
		string UpdateProgressColor(string value, string type);

		void EnableStartButton(bool state);

		void EnableStopButton(bool state);

		void EnablePauseButton(bool state);

		void EnableFixButton(bool state);

		void ShowFixButton(bool show);

		/// <summary>
		/// isScanAgain defaults to false.
		/// </summary>
		void ShowBigFixButton(bool show, bool isScanAgain = false);

		void ShowBottomRegisterButton(bool show);

		void ShowStartButton(bool show);

		void ShowStopButton(bool show);

		void ShowPauseButton(bool show);

		void ShowResumeButton(bool show);

		void ShowArticle(bool show);

		void UpdateLicenseKeyInRegister(string key);

		void UpdateLicenseKeyInAbout(string key);

		/// <summary>
		/// Takes its flags as a single bool array.
		/// </summary>
		void AddDisableclassTotable(bool[] value1);

		void ShowPopupWait(bool show);

		void ShowPopupSubmitKey(bool show);

		void ShowPopupRegisterNow(bool show);

		void ShowPopupContinueRegistration(bool show);

		void UpdateTotalErrosOnRegisterNow(int total);

		void PasteLicenseKeyFromClipboard(string key);

		void SetErrorDetailsBody(string value);

		void ClearErrorDetailsTable();

		/// <summary>
		/// Rows take an integer id, and CheckErrorInDetailsTable also addresses a row by an integer
		/// id.
		/// </summary>
		void AddErrorToDetailsTable(bool isChecked, string value, string location, int id);

		void Update_Optimizer_Notification_div(int total, int FixEnabledCount);

		void UpdateTotalErrorsDetectedDetails(int total, int errorGroup);

		void AddSectionToDetailsTable(string name, string description);

		void CheckErrorInDetailsTable(int id, bool check);

		void CheckAllErrorsInDetailsTable();

		void SetSettingsCheckBox(string name, bool value);

		bool ShowCompleteScanPopup
		{
			set;
		}

		bool ShowFixErrorsPopup
		{
			set;
		}

		bool ShowZeroErrorPopup
		{
			set;
		}

		int TotalErrorsInFixErrorsPopup
		{
			set;
		}

		int ProgressInFixErrorsPopup
		{
			set;
		}

		/// <summary>
		/// These events carry no arguments, unlike OnSettingsClick and DeviceDetectedEvent.
		/// </summary>
		event Action OnCompleteScanClicked;

		event Action OnQuitClicked;

		bool ShowUpdateWaitPopup
		{
			set;
		}

		bool ShowUpdatesAvailablePopup
		{
			set;
		}

		bool ShowUpdatesUptodatePopup
		{
			set;
		}

		bool ShowUpdateDownloadingPopup
		{
			set;
		}

		bool ShowUpdateDownloadCompletedPopup
		{
			set;
		}

		event Action CheckForUpdatesClick;

		event Action DownloadUpdatesClick;

		event Action InstallUpdatesClick;

		event Action UpdatePageClick;

		/// <summary>
		/// Three separate flags, one for each of the register, rescan and upgrade buttons.
		/// </summary>
		void HideHomeRegisterNowButton(bool RegisterButton, bool RescanButton, bool UpgradeButton);

		void HideFreeTrialLabels();

		/// <summary>
		/// Takes a System.Version rather than a string.
		/// </summary>
		Version UpdateProductVersionInAbout
		{
			set;
		}

		string UpdateLicenseVersionInAbout
		{
			set;
		}

		string UpdateSubscriptionTypeInAbout
		{
			set;
		}

		bool ShowGetLicenseButton
		{
			set;
		}

		bool ShowAfterWaitFixAllPopup
		{
			set;
		}

		int AfterWaitFixAllPopup_TotalErrorsInTitle
		{
			set;
		}

		int AfterWaitFixAllPopup_TotalErrorsInContent
		{
			set;
		}

		int AfterWaitFixAllPopup_DamageLevel
		{
			set;
		}

		string AfterWaitFixAllPopup_SystemHealth
		{
			set;
		}

		event Action PopupAfterWaitFixAll;

		bool ShowPopupRegister
		{
			set;
		}

		string SetPopupRegisterLicense
		{
			set;
		}

		event Action PopupRegisterPasteLicense;

		bool ShowPopupRegisterUpgradeToAV
		{
			set;
		}

		string SetPopupRegisterUpgradeToAVLicense
		{
			set;
		}

		event Action PopupRegisterUpgradeToAVPasteLicense;

		bool HilightRegisterAntivirusErrorGroup
		{
			set;
		}

		void HideAllPopups();

		void Exit();

		void Minimize();

		bool ShowFixingProgress
		{
			set;
		}

		int FixingProgressTotalErrors
		{
			set;
		}

		void FixingProgressGroupStatus(int id, int state);

		bool ShowFixComplete
		{
			set;
		}

		bool ShowZeroErrorsScreen
		{
			set;
		}

		string UpdateZeroErrorsScreenScanTime
		{
			set;
		}

		/// <summary>
		/// Returns bool and is the only method here that queries license state.
		/// </summary>
		bool islicenceStatusValid();

		bool ShowLiveHelpNumber
		{
			set;
		}

		bool ShowRegisterNowNavigation
		{
			set;
		}

		/// <summary>
		/// force defaults to true.
		/// </summary>
		void ShowWindowInFront(bool force = true);

		void SetDownloadProgressBar(int progress);

		/// <summary>
		/// Both readable and writable, unlike most flag properties in this interface.
		/// </summary>
		bool SystemIsShuttingDown
		{
			get;
			set;
		}

		/// <summary>
		/// Passes its arguments as one JSON string. InvokeObjectMethodOnDomain below takes the same
		/// four parameters.
		/// </summary>
		void InvokeObjectMethodOnIFrameDomain(string domain, string objectName, string method, string json);

		void InvokeObjectMethodOnDomain(string domain, string objectName, string method, string json);

		/// <summary>
		/// Passes one string with each detection.
		/// </summary>
		event Action<string> DeviceDetectedEvent;

		void ShowRegPopup(bool v);

		void UpdateResultSprite(int v);

		bool ShowFixDiv
		{
			set;
		}

		void ShowRescanButton(bool v);

		bool ShowOptimizerWindow
		{
			set;
		}

		/// <summary>
		/// Same parameter list as UpdateSystemInfo.
		/// </summary>
		void UpdateSystemInformation(string system, string OS, string OSArchitecture, string RAM, string CPU);

		bool ShowOptimizerErrorDiv
		{
			set;
		}

		bool ShowOptimizerZeroErrorDiv
		{
			set;
		}

		void UpdateIssueListOnOptimizerUI(string stringHTML);

		/// <summary>
		/// Both totals are passed as strings.
		/// </summary>
		void UpdateTotalIssues(string value, string TotalSelectedIssues);
	}
}
