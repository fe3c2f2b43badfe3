/*
 * Writes an OAuth2 response's access token and authorization value into the daldatraVertexSetting
 * table through the CommonDll SQL command wrapper. It returns true on success and false when the
 * command reports failure or throws, and it logs the connection and outcome along the way.
 */
using System;
using CommonDll;
using Microsoft.Extensions.Logging;
using ZidIntegration.ViewDataModel;

namespace ZidInt
{
    public class ZidIntSqlQuery
    {
        /// <summary>
        /// Static and shared by every caller, so it must be assigned before UpdateOAuth2Response
        /// runs, because every path through that method, including the catch block, logs through
        /// it.
        /// </summary>
        public static ILogger _logger;
        public static CommonDll.MSQLConnection connection;
        public static bool UpdateOAuth2Response(ZidIntegration.ViewDataModel.OAuth2Response OAuth2TokenDataObj, MSQLConnection connection)
        {
            try
            {
                string query = "UPDATE daldatraVertexSetting SET TokenAPI = @TokenAPI " +
                                 ",     ApiAuthorization = @ApiAuthorization ";

                _logger.LogInformation("[DIAG] Connection -> Server/DataSource: " + connection?.ToString());

                using (var command = new MSQLCommand(connection, query))
                {
                    // A null token is bound as DBNull, so the column is set to SQL NULL instead of
                    // the parameter being left without a value.
                    command.AddParam("@TokenAPI", OAuth2TokenDataObj.access_token ?? (object)DBNull.Value, OAuth2TokenDataObj.access_token);
                    command.AddParam("@ApiAuthorization", OAuth2TokenDataObj.authorization ?? (object)DBNull.Value, OAuth2TokenDataObj.authorization);
                    var result = command.ExecuteNonQuery();
                    _logger.LogInformation("[DIAG] Rows affected by UPDATE: " + result);
                    if (!result)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogError("update daldatraVertexSetting error: " + ex.Message);
                return false;
            }
        }
    }
}
