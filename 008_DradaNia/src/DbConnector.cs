using System;
using XHelpers;
using XHelpers.Linq;

namespace DradaNia
{
   /// <summary>
   /// Подключение к базе данных подсистемы корректировки начислений: при подключении проверяется версия программы
   /// (DradaNia_VerifyAppVersion) и принимается соединение (DradaNia_AcceptConnection: имя пользователя и роль sysadmin).
   /// </summary>
   public class DbConnector : XDatabaseConnector<DradaNiaDataContext>
   {
      private string _UserName_;
      private bool _IsUserInSysadminRole_;

      /// <summary>
      /// Является ли пользователь подключения членом роли sysadmin.
      /// </summary>
      public bool IsUserInSysadminRole {
         get { return IsConnected && _IsUserInSysadminRole_; }
      }

      /// <summary>
      /// Сведения о пользователе подключения (для заголовка окна).
      /// </summary>
      public string UserInformationString {
         get {
            if (!IsConnected) return "";
            return string.Format("{0}{1}", _UserName_, _IsUserInSysadminRole_ ? " (администратор)" : "");
         }
      }

      /// <summary>
      /// Копия подключения с теми же свойствами (подключение не должно быть установлено).
      /// </summary>
      public DbConnector Clone() {
         return (DbConnector)Duplicate();
      }

      protected override DradaNiaDataContext CreateDataContext(string connectionString) {
         return new DradaNiaDataContext(connectionString);
      }

      protected override void OnEstablishConnection(DradaNiaDataContext database) {
         Version version = typeof(DbConnector).Assembly.GetName().Version;
         if (database.DradaNia_VerifyAppVersion(version.Major, version.Minor, version.Build, version.Revision) != 0)
            throw new XOperationFailedException(string.Format(
               "Версия программы ({0}) не соответствует версии базы данных.", version));

         string userName = null;
         bool? isUserInSysadminRole = null;
         if (database.DradaNia_AcceptConnection(ref userName, ref isUserInSysadminRole) != 0)
            throw new XOperationFailedException("База данных отклонила подключение.");

         _UserName_ = userName;
         _IsUserInSysadminRole_ = isUserInSysadminRole == true;
      }

      protected override void OnTerminateConnection(DradaNiaDataContext database, bool wasEstablishCompleted) {
         _UserName_ = null;
         _IsUserInSysadminRole_ = false;
      }
   }
}
