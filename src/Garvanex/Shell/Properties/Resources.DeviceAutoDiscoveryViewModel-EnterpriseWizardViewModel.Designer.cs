namespace Garvanex.Shell.Properties {
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX, а затем перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    public partial class Resources {

        /// <summary>
        ///   Ищет локализованную строку, похожую на Объект оборудования {0} не найден.
        /// </summary>
        public static string DeviceAutoDiscoveryViewModel_ModelLookup_Format {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryViewModel_ModelLookup_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на По результатам автообнаружения записи на сервере были изменены.
        ///Чтобы установить новую запись, перезапишите старую запись.
        ///Чтобы установить отдельную новую запись, создайте новый архив.
        /// </summary>
        public static string DeviceAutoDiscoveryViewModel_RecordingDialog_Info {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryViewModel_RecordingDialog_Info", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Перезаписать старую запись новой?.
        /// </summary>
        public static string DeviceAutoDiscoveryViewModel_RecordingDialog_Question {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryViewModel_RecordingDialog_Question", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Сканировать сеть.
        /// </summary>
        public static string DeviceAutoDiscoveryViewModel_StartScan_Caption {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryViewModel_StartScan_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Сканирование было отменено раньше времени. Результат сканирования не был сохранен.
        /// </summary>
        public static string DeviceAutoDiscoveryViewModel_StopScan_Cancelled {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryViewModel_StopScan_Cancelled", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Сканирование завершено.
        /// </summary>
        public static string DeviceAutoDiscoveryViewModel_StopScan_Success {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryViewModel_StopScan_Success", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Название камеры.
        /// </summary>
        public static string DeviceChannelsPageView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("DeviceChannelsPageView_TitleColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Модель оборудования не может быть пустой.
        /// </summary>
        public static string DeviceDetailViewModel_ModelField_Error {
            get {
                return ResourceManager.GetString("DeviceDetailViewModel_ModelField_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Название оборудования не может быть пустым.
        /// </summary>
        public static string DeviceDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("DeviceDetailViewModel_TitleField_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Неизвестный сервер с идентификатором {0}.
        /// </summary>
        public static string DeviceGridItem_ActiveConnection_UnknownHost {
            get {
                return ResourceManager.GetString("DeviceGridItem_ActiveConnection_UnknownHost", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно получить информацию о количестве камер.
        /// </summary>
        public static string DeviceGridItem_CannelsCountField_Error {
            get {
                return ResourceManager.GetString("DeviceGridItem_CannelsCountField_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на {0} - {1}.
        /// </summary>
        public static string DeviceGridItem_ComposeDeviceTitle_Network_Format {
            get {
                return ResourceManager.GetString("DeviceGridItem_ComposeDeviceTitle_Network_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Сопоставление устройств не выполнено. Ошибка: {0}.
        /// </summary>
        public static string DeviceGridItem_DeviceMatching_Error_Format {
            get {
                return ResourceManager.GetString("DeviceGridItem_DeviceMatching_Error_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Хост для подключения не может быть пустым.
        /// </summary>
        public static string DeviceGridItem_HostField_Empty_Error {
            get {
                return ResourceManager.GetString("DeviceGridItem_HostField_Empty_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Неверный формат IP или имени сервера..
        /// </summary>
        public static string DeviceGridItem_HostField_Invalid_Error {
            get {
                return ResourceManager.GetString("DeviceGridItem_HostField_Invalid_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя модели оборудования не может быть пустым.
        /// </summary>
        public static string DeviceGridItem_ModelField_Error {
            get {
                return ResourceManager.GetString("DeviceGridItem_ModelField_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Оборудование с таким именем уже существует.
        /// </summary>
        public static string DeviceGridItem_TitleField_Duplicated_Error {
            get {
                return ResourceManager.GetString("DeviceGridItem_TitleField_Duplicated_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя модели оборудования не может быть пустым.
        /// </summary>
        public static string DeviceGridItem_TitleField_Error {
            get {
                return ResourceManager.GetString("DeviceGridItem_TitleField_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Модель.
        /// </summary>
        public static string DeviceModelColumn_Caption {
            get {
                return ResourceManager.GetString("DeviceModelColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Дополнительные параметры модели не были найдены.
        /// </summary>
        public static string DeviceModelisplayNameFormatter_Missing {
            get {
                return ResourceManager.GetString("DeviceModelisplayNameFormatter_Missing", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Несколько значений.
        /// </summary>
        public static string DeviceParametersView_PropertyUpdated_MultipleValues {
            get {
                return ResourceManager.GetString("DeviceParametersView_PropertyUpdated_MultipleValues", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет значения.
        /// </summary>
        public static string DeviceParametersView_PropertyUpdated_NullText {
            get {
                return ResourceManager.GetString("DeviceParametersView_PropertyUpdated_NullText", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Изменения, внесённые вами в свойства данного устройства, будут сохранены.
        ///Проверьте саму камеру, так как пользователь внес корректировку прямо в устройство. {0}.
        /// </summary>
        public static string DeviceParametersViewModel_Apply_Message_Format {
            get {
                return ResourceManager.GetString("DeviceParametersViewModel_Apply_Message_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя устройства.
        /// </summary>
        public static string DeviceParametersViewModel_DeviceName_DisplayName {
            get {
                return ResourceManager.GetString("DeviceParametersViewModel_DeviceName_DisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Хост.
        /// </summary>
        public static string DeviceParametersViewModel_Host_DisplayName {
            get {
                return ResourceManager.GetString("DeviceParametersViewModel_Host_DisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Модель.
        /// </summary>
        public static string DeviceParametersViewModel_Model_DisplayName {
            get {
                return ResourceManager.GetString("DeviceParametersViewModel_Model_DisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Пароль.
        /// </summary>
        public static string DeviceParametersViewModel_Password_DisplayName {
            get {
                return ResourceManager.GetString("DeviceParametersViewModel_Password_DisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Порт.
        /// </summary>
        public static string DeviceParametersViewModel_Port_DisplayName {
            get {
                return ResourceManager.GetString("DeviceParametersViewModel_Port_DisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Безопасное соединение.
        /// </summary>
        public static string DeviceParametersViewModel_SecureConnection_DisplayName {
            get {
                return ResourceManager.GetString("DeviceParametersViewModel_SecureConnection_DisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Сервер.
        /// </summary>
        public static string DeviceParametersViewModel_Server_DisplayName {
            get {
                return ResourceManager.GetString("DeviceParametersViewModel_Server_DisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Пользователь.
        /// </summary>
        public static string DeviceParametersViewModel_UserName_DisplayName {
            get {
                return ResourceManager.GetString("DeviceParametersViewModel_UserName_DisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Пароль слишком простой..
        /// </summary>
        public static string DevicePasswordValidator_Password_is_too_easy {
            get {
                return ResourceManager.GetString("DevicePasswordValidator_Password_is_too_easy", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Количество камер.
        /// </summary>
        public static string DevicesGridView_ChannelCountColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesGridView_ChannelCountColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Кнопки.
        /// </summary>
        public static string DevicesGridView_ConfigureButtons_Caption {
            get {
                return ResourceManager.GetString("DevicesGridView_ConfigureButtons_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Название оборудования.
        /// </summary>
        public static string DevicesGridView_DeviceNameColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesGridView_DeviceNameColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Хост.
        /// </summary>
        public static string DevicesGridView_HostColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesGridView_HostColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Изображение.
        /// </summary>
        public static string DevicesGridView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesGridView_ImageColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Модель оборудования.
        /// </summary>
        public static string DevicesGridView_ModelDisplayTitleColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesGridView_ModelDisplayTitleColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Пароль.
        /// </summary>
        public static string DevicesGridView_PasswordColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesGridView_PasswordColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Порт.
        /// </summary>
        public static string DevicesGridView_PortColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesGridView_PortColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Идентификатор сервера.
        /// </summary>
        public static string DevicesGridView_ServerIdColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesGridView_ServerIdColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя пользователя.
        /// </summary>
        public static string DevicesGridView_UsernameColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesGridView_UsernameColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Копия {0}.
        /// </summary>
        public static string DevicesGridViewModel_Copy_DeviceTitle_Format {
            get {
                return ResourceManager.GetString("DevicesGridViewModel_Copy_DeviceTitle_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Требуется указать имя или IP адрес оборудования.
        /// </summary>
        public static string DevicesGridViewModel_HostField_EmptyError {
            get {
                return ResourceManager.GetString("DevicesGridViewModel_HostField_EmptyError", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Указанное имя или IP адрес не корректны..
        /// </summary>
        public static string DevicesGridViewModel_HostField_NotValidError {
            get {
                return ResourceManager.GetString("DevicesGridViewModel_HostField_NotValidError", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя оборудования не может быть повторяющимся.
        /// </summary>
        public static string DevicesGridViewModel_TitleField_Duplicated_Error {
            get {
                return ResourceManager.GetString("DevicesGridViewModel_TitleField_Duplicated_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Необходимо указать имя оборудования..
        /// </summary>
        public static string DevicesGridViewModel_TitleField_EmptyError {
            get {
                return ResourceManager.GetString("DevicesGridViewModel_TitleField_EmptyError", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Неизвестная модель.
        /// </summary>
        public static string DevicesModelTitle_Default {
            get {
                return ResourceManager.GetString("DevicesModelTitle_Default", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Подключено.
        /// </summary>
        public static string DevicesTableItem_Connected {
            get {
                return ResourceManager.GetString("DevicesTableItem_Connected", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет подключения - {0}.
        /// </summary>
        public static string DevicesTableItem_Not_connected_Format {
            get {
                return ResourceManager.GetString("DevicesTableItem_Not_connected_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на IOpenDevice.HardwareId.
        /// </summary>
        public static string DevicesTableView_HardwareIdColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_HardwareIdColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Хост.
        /// </summary>
        public static string DevicesTableView_HostColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_HostColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Идентификатор.
        /// </summary>
        public static string DevicesTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_IdColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Изображение.
        /// </summary>
        public static string DevicesTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_ImageColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат применения.
        /// </summary>
        public static string DevicesTableView_Monitoring_ConfigurationUpdateResultColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_Monitoring_ConfigurationUpdateResultColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат применения текст.
        /// </summary>
        public static string DevicesTableView_Monitoring_ConfigurationUpdateResultTextColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_Monitoring_ConfigurationUpdateResultTextColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Модель оборудования.
        /// </summary>
        public static string DevicesTableView_Monitoring_DevicesModelColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_Monitoring_DevicesModelColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Идентификатор.
        /// </summary>
        public static string DevicesTableView_Monitoring_IdColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_Monitoring_IdColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Изображение.
        /// </summary>
        public static string DevicesTableView_Monitoring_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_Monitoring_ImageColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Информация.
        /// </summary>
        public static string DevicesTableView_Monitoring_Informtion_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_Monitoring_Informtion_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Название сервера.
        /// </summary>
        public static string DevicesTableView_Monitoring_ServerTitleColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_Monitoring_ServerTitleColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Статус обнаружения.
        /// </summary>
        public static string DevicesTableView_Monitoring_StatusColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_Monitoring_StatusColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Время изменения статуса.
        /// </summary>
        public static string DevicesTableView_Monitoring_StatusTimeColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_Monitoring_StatusTimeColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Статус оборудования.
        /// </summary>
        public static string DevicesTableView_Monitoring_TableItemStatusColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_Monitoring_TableItemStatusColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Название оборудования.
        /// </summary>
        public static string DevicesTableView_Monitoring_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_Monitoring_TitleColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Информация.
        /// </summary>
        public static string DevicesTableView_Monitoring_VideoSharingServiceInformtion_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_Monitoring_VideoSharingServiceInformtion_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Порт.
        /// </summary>
        public static string DevicesTableView_PortColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_PortColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Сервер.
        /// </summary>
        public static string DevicesTableView_ServerNameColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_ServerNameColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя оборудования.
        /// </summary>
        public static string DevicesTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("DevicesTableView_TitleColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на На другой сервер....
        /// </summary>
        public static string DevicesTableViewModel_Actions_AssignServer_Text {
            get {
                return ResourceManager.GetString("DevicesTableViewModel_Actions_AssignServer_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Создать копию....
        /// </summary>
        public static string DevicesTableViewModel_Actions_CreateCopyDevice_Text {
            get {
                return ResourceManager.GetString("DevicesTableViewModel_Actions_CreateCopyDevice_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Создать камеры....
        /// </summary>
        public static string DevicesTableViewModel_Actions_CreateMultipleIpDevices_Text {
            get {
                return ResourceManager.GetString("DevicesTableViewModel_Actions_CreateMultipleIpDevices_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Автоопределение устройств....
        /// </summary>
        public static string DevicesTableViewModel_Actions_DeviceAutodiscovery_Text {
            get {
                return ResourceManager.GetString("DevicesTableViewModel_Actions_DeviceAutodiscovery_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Перейти к камерам....
        /// </summary>
        public static string DevicesTableViewModel_Actions_NavigateToChannels_Text {
            get {
                return ResourceManager.GetString("DevicesTableViewModel_Actions_NavigateToChannels_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Неизвестное оборудование.
        /// </summary>
        public static string DevicesTableViewModel_Device_Unknown {
            get {
                return ResourceManager.GetString("DevicesTableViewModel_Device_Unknown", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Вместе с устройством также будут удалены соответствующие камеры, с их архивами а так же все события, действия и правила которые ссылались на удаляемые объекты..
        /// </summary>
        public static string DevicesTableViewModel_ExecuteDeleteSelectedCommand_Delete_RelatedItems {
            get {
                return ResourceManager.GetString("DevicesTableViewModel_ExecuteDeleteSelectedCommand_Delete_RelatedItems", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Устройство: {0}.
        /// </summary>
        public static string DevicesTableViewModel_Filters_Device_Format {
            get {
                return ResourceManager.GetString("DevicesTableViewModel_Filters_Device_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Группа устройств: {0}.
        /// </summary>
        public static string DevicesTableViewModel_Filters_DeviceGroup_Format {
            get {
                return ResourceManager.GetString("DevicesTableViewModel_Filters_DeviceGroup_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Показать устройство.
        /// </summary>
        public static string DevicesTableViewModel_Filters_DeviceNoParentId_Format {
            get {
                return ResourceManager.GetString("DevicesTableViewModel_Filters_DeviceNoParentId_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Устройство является зеркалом: {0}.
        /// </summary>
        public static string DevicesTableViewModel_Filters_IsReplication_Format {
            get {
                return ResourceManager.GetString("DevicesTableViewModel_Filters_IsReplication_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Множество объектов....
        /// </summary>
        public static string DevicesTableViewModel_SelectedItemsChanged_BulkEdit {
            get {
                return ResourceManager.GetString("DevicesTableViewModel_SelectedItemsChanged_BulkEdit", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Изменить....
        /// </summary>
        public static string DevicesTableViewModel_SelectedItemsChanged_Edit {
            get {
                return ResourceManager.GetString("DevicesTableViewModel_SelectedItemsChanged_Edit", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя оборудования.
        /// </summary>
        public static string DeviceTitle_DisplayName {
            get {
                return ResourceManager.GetString("DeviceTitle_DisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Настройки камеры.
        /// </summary>
        public static string DeviceView_DeviceView_Details {
            get {
                return ResourceManager.GetString("DeviceView_DeviceView_Details", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Без дисторсии.
        /// </summary>
        public static string DewarpTypes_Disabled_Description {
            get {
                return ResourceManager.GetString("DewarpTypes_Disabled_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Без рыбьего глаза.
        /// </summary>
        public static string DewarpTypes_Disabled_DisplayName {
            get {
                return ResourceManager.GetString("DewarpTypes_Disabled_DisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Устранение дисторсии для рыбьего глаза. Адаптирована для объекта наблюдения, находящегося на уровне центра изображения..
        /// </summary>
        public static string DewarpTypes_FishEye_Description {
            get {
                return ResourceManager.GetString("DewarpTypes_FishEye_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Рыбий глаз с линзой на потолке.
        /// </summary>
        public static string DewarpTypes_FishEye_DisplayName {
            get {
                return ResourceManager.GetString("DewarpTypes_FishEye_DisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Устранение дисторсии для рыбьего глаза. Адаптирована для объекта наблюдения, находящегося выше уровня центра изображения..
        /// </summary>
        public static string DewarpTypes_FishEye2_Description {
            get {
                return ResourceManager.GetString("DewarpTypes_FishEye2_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Объект наблюдения выше камеры.
        /// </summary>
        public static string DewarpTypes_FishEye2_DisplayName {
            get {
                return ResourceManager.GetString("DewarpTypes_FishEye2_DisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Устранение дисторсии линз камеры формата Panomorph..
        /// </summary>
        public static string DewarpTypes_Panamorph_Description {
            get {
                return ResourceManager.GetString("DewarpTypes_Panamorph_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Камера формата Panomorph.
        /// </summary>
        public static string DewarpTypes_Panamorph_DisplayName {
            get {
                return ResourceManager.GetString("DewarpTypes_Panamorph_DisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Подтверждение.
        /// </summary>
        public static string Dialog_Caption_Confirmation {
            get {
                return ResourceManager.GetString("Dialog_Caption_Confirmation", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка.
        /// </summary>
        public static string Dialog_Caption_Error {
            get {
                return ResourceManager.GetString("Dialog_Caption_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Информация.
        /// </summary>
        public static string Dialog_Caption_Information {
            get {
                return ResourceManager.GetString("Dialog_Caption_Information", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Вопрос.
        /// </summary>
        public static string Dialog_Caption_Question {
            get {
                return ResourceManager.GetString("Dialog_Caption_Question", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Предупреждение.
        /// </summary>
        public static string Dialog_Caption_Warning {
            get {
                return ResourceManager.GetString("Dialog_Caption_Warning", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Больше не спрашивайте.
        /// </summary>
        public static string Dialog_Option_DoNotRemindToday {
            get {
                return ResourceManager.GetString("Dialog_Option_DoNotRemindToday", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Пользовательские команды.
        /// </summary>
        public static string DialogCaption_Custom_commands {
            get {
                return ResourceManager.GetString("DialogCaption_Custom_commands", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Цифровой вход {0} на {1}.
        /// </summary>
        public static string DigitalInputEventDetailViewModel_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("DigitalInputEventDetailViewModel_GenerateTitle_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Архивы.
        /// </summary>
        public static string DirectoriesPageViewModel_Text {
            get {
                return ResourceManager.GetString("DirectoriesPageViewModel_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Свободно.
        /// </summary>
        public static string DirectoriesTableView_FreeSpaceColumn_Caption {
            get {
                return ResourceManager.GetString("DirectoriesTableView_FreeSpaceColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Новый.
        /// </summary>
        public static string DirectoriesTableView_New {
            get {
                return ResourceManager.GetString("DirectoriesTableView_New", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Новый локальный каталог.
        /// </summary>
        public static string DirectoriesTableView_New_local_directory {
            get {
                return ResourceManager.GetString("DirectoriesTableView_New_local_directory", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Новый общий доступ к каталогу.
        /// </summary>
        public static string DirectoriesTableView_New_shared_directory {
            get {
                return ResourceManager.GetString("DirectoriesTableView_New_shared_directory", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь.
        /// </summary>
        public static string DirectoriesTableView_PathColumn_Caption {
            get {
                return ResourceManager.GetString("DirectoriesTableView_PathColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Квота.
        /// </summary>
        public static string DirectoriesTableView_QuotaColumn_Caption {
            get {
                return ResourceManager.GetString("DirectoriesTableView_QuotaColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Общий размер.
        /// </summary>
        public static string DirectoriesTableView_TotalSizeColumn_Caption {
            get {
                return ResourceManager.GetString("DirectoriesTableView_TotalSizeColumn_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы удаляете зашифрованный архив. Из-за этого для камер, связанных с данным архивом, будет отключена запись..
        /// </summary>
        public static string DirectoriesTableViewModel_DeleteEncryptedDirectoryDescription {
            get {
                return ResourceManager.GetString("DirectoriesTableViewModel_DeleteEncryptedDirectoryDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить архив {0}?.
        /// </summary>
        public static string DirectoriesTableViewModel_DeleteEncryptedDirectoryQuestion {
            get {
                return ResourceManager.GetString("DirectoriesTableViewModel_DeleteEncryptedDirectoryQuestion", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавить.
        /// </summary>
        public static string DirectoryEditorView_AddButtonText_IsNew {
            get {
                return ResourceManager.GetString("DirectoryEditorView_AddButtonText_IsNew", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Изменить.
        /// </summary>
        public static string DirectoryEditorView_AddButtonText_IsNotNew {
            get {
                return ResourceManager.GetString("DirectoryEditorView_AddButtonText_IsNotNew", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратите внимание: использование архивов с голыми дисками (/dev/disk/by-id) может привести к потере данных при изменении портов (в частности, при перетыкании дисков). Выбор пути примонтированных накопителей (например: /media/USER/MEDIACARD) является безопасным, но нельзя гарантировать их удержание при переподключении. Мы рекомендуем указывать /mnt/какая-нибудь_буква. Например: /mnt/a или /mnt/archive1..
        /// </summary>
        public static string DirectoryEditorViewModel_AttachArchieveWarning {
            get {
                return ResourceManager.GetString("DirectoryEditorViewModel_AttachArchieveWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Предупреждение.
        /// </summary>
        public static string DirectoryEditorViewModel_AttachArchieveWarningCaption {
            get {
                return ResourceManager.GetString("DirectoryEditorViewModel_AttachArchieveWarningCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Drive-by-id.
        /// </summary>
        public static string DirectoryEditorViewModel_AttachArchieveWarningText {
            get {
                return ResourceManager.GetString("DirectoryEditorViewModel_AttachArchieveWarningText", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Доступные директории.
        /// </summary>
        public static string DirectoryEditorViewModel_Available_directories {
            get {
                return ResourceManager.GetString("DirectoryEditorViewModel_Available_directories", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Пароль не может быть пустым.
        /// </summary>
        public static string DirectoryEditorViewModel_EnableEncryption_Password_cannot_be_empty {
            get {
                return ResourceManager.GetString("DirectoryEditorViewModel_EnableEncryption_Password_cannot_be_empty", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет.
        /// </summary>
        public static string DirectoryEditorViewModel_No_caption {
            get {
                return ResourceManager.GetString("DirectoryEditorViewModel_No_caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Пароли не совпадают.
        /// </summary>
        public static string DirectoryEditorViewModel_Password2Field_Error {
            get {
                return ResourceManager.GetString("DirectoryEditorViewModel_Password2Field_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Нужно указать путь к папке..
        /// </summary>
        public static string DirectoryEditorViewModel_PathField_EmptyError {
            get {
                return ResourceManager.GetString("DirectoryEditorViewModel_PathField_EmptyError", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Каталог с указанным путем не существует..
        /// </summary>
        public static string DirectoryEditorViewModel_PathField_Error {
            get {
                return ResourceManager.GetString("DirectoryEditorViewModel_PathField_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Некорректный путь..
        /// </summary>
        public static string DirectoryEditorViewModel_PathField_MalformedError {
            get {
                return ResourceManager.GetString("DirectoryEditorViewModel_PathField_MalformedError", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Бесконечность - 1 или {0} &lt;= число &lt;= {1}..
        /// </summary>
        public static string DirectoryEditorViewModel_QuotaField_RangeError_Format {
            get {
                return ResourceManager.GetString("DirectoryEditorViewModel_QuotaField_RangeError_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы пытаетесь установить другое значение квоты. Это значение отличается от предыдущей установленной квоты. С ним будет связано поведение системы по используемому архиву. Вам будут предложены варианты выбора по желаемой системной логике в дальнейшей работе.
        ///1. Вы согласны с новыми параметрами архива. Необходимо будет убедиться что текущий размер архива совпадает с выбранной квотой. На сервере данный архив будет выведен в отдельный пункт списка. Состояние видеопоследовательности начнет увеличиваться.
        ///2. Вы не согласны с внесёнными изменениями. В поле квоты вернется прежнее значение и состояние просмотра архива будет присутствовать на Сервере в прежнем состоянии при работающем канале. Ссылка на архив не будет добавлена в сервер..
        /// </summary>
        public static string DirectoryEditorViewModel_QuotaSizeWarningText {
            get {
                return ResourceManager.GetString("DirectoryEditorViewModel_QuotaSizeWarningText", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Неизвестный сервер.
        /// </summary>
        public static string DisplayName_Unknown_ServerStorage {
            get {
                return ResourceManager.GetString("DisplayName_Unknown_ServerStorage", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на System.Id.
        /// </summary>
        public static string Door_System_Id_ColumnCaption {
            get {
                return ResourceManager.GetString("Door_System_Id_ColumnCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на System.Id.
        /// </summary>
        public static string DoorConfigDetailViewModel_ExecuteSelectSystemIdCommand_TableCation {
            get {
                return ResourceManager.GetString("DoorConfigDetailViewModel_ExecuteSelectSystemIdCommand_TableCation", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Доступные камеры.
        /// </summary>
        public static string DoorEditor_SelectAddableResource_Caption {
            get {
                return ResourceManager.GetString("DoorEditor_SelectAddableResource_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Название камеры.
        /// </summary>
        public static string DoorEditor_SelectAddableResource_TableCaption {
            get {
                return ResourceManager.GetString("DoorEditor_SelectAddableResource_TableCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Неизвестное устройство.
        /// </summary>
        public static string DoorsTableViewModel_Door_Unknown {
            get {
                return ResourceManager.GetString("DoorsTableViewModel_Door_Unknown", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разграничение доступа.
        /// </summary>
        public static string DoorView_Text {
            get {
                return ResourceManager.GetString("DoorView_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Лимит событий.
        /// </summary>
        public static string DurationQuotaPageViewModel_DurationQuotaPageViewModel_Text {
            get {
                return ResourceManager.GetString("DurationQuotaPageViewModel_DurationQuotaPageViewModel_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Free Edition.
        /// </summary>
        public static string Edition_CortrolFreeEdition {
            get {
                return ResourceManager.GetString("Edition_CortrolFreeEdition", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Free Full HD.
        /// </summary>
        public static string Edition_FreeFullHD {
            get {
                return ResourceManager.GetString("Edition_FreeFullHD", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавить.
        /// </summary>
        public static string EditorView_AddButtonText_IsNew {
            get {
                return ResourceManager.GetString("EditorView_AddButtonText_IsNew", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Изменить.
        /// </summary>
        public static string EditorView_AddButtonText_IsNotNew {
            get {
                return ResourceManager.GetString("EditorView_AddButtonText_IsNotNew", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Объект не сохранен.
        /// </summary>
        public static string EditorView_Validating_Object_is_not_saved {
            get {
                return ResourceManager.GetString("EditorView_Validating_Object_is_not_saved", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Необходимо завершить редактирование..
        /// </summary>
        public static string EditorView_Validating_You_need_to_complete_the_editing {
            get {
                return ResourceManager.GetString("EditorView_Validating_You_need_to_complete_the_editing", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключен.
        /// </summary>
        public static string EnabledDisabledFormatter_Format_disabled {
            get {
                return ResourceManager.GetString("EnabledDisabledFormatter_Format_disabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Включен.
        /// </summary>
        public static string EnabledDisabledFormatter_Format_enabled {
            get {
                return ResourceManager.GetString("EnabledDisabledFormatter_Format_enabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Мастер предварительной конфигурации.
        /// </summary>
        public static string EnterpriseWizardViewModel_Caption {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Мастер предварительной конфигурации позволяет управлять пользователями, серверами, оборудованием и действиями на сервере..
        /// </summary>
        public static string EnterpriseWizardViewModel_Description_Line1 {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_Description_Line1", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на При помощи выполнения шагов мастера-конфигурации можно быстро настроить правила и действия на сервере.
        ///
        ///Для выполнения вы можете выбрать и отметить один или несколько шагов. Для запуска выбранных шагов нажмите кнопку [Выполнить выбранные]. Выполняемые операции можно проследить в соответствующих колонках с состоянием действия.
        ///
        ///Для повторного запуска необходимо вернуть состояние шага в значение не выполнялся. Если был выполнен хотя бы один из шагов, то название кнопки будет заменено на [Выполнить выбранную (ые)]..
        /// </summary>
        public static string EnterpriseWizardViewModel_Description_Line2 {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_Description_Line2", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Задает сетевые имена оборудования и тип события «Получение через HTTP» , что запускает запись на сервере по факту прихода события.
        ///Для выполнения шага выберите интересующее оборудование и нажмите кнопку [Выполнить] или установите отметку в колонке выполнения {0}..
        /// </summary>
        public static string EnterpriseWizardViewModel_Device_ActionDescription {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_Device_ActionDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Оборудование и камеры.
        /// </summary>
        public static string EnterpriseWizardViewModel_Device_Caption {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_Device_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Мастер настройки из одного шага позволяет задать устройства для отданных IP адресов и тип события HTTP. Таким образом события будут приходить с устройств в том числе с большим количеством потоков..
        /// </summary>
        public static string EnterpriseWizardViewModel_Device_DefaultDescription {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_Device_DefaultDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Задает сетевые имена оборудования и тип события «Получение через HTTP» , что запускает запись на сервере по факту прихода события.
        /// </summary>
        public static string EnterpriseWizardViewModel_EnterpriseWizardViewModel_Devices_and_channels {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_EnterpriseWizardViewModel_Devices_and_channels", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Задает учетную запись пользователя, который может получать уведомления. Также создает действие отправки уведомления.
        ///Для выполнения шага выберите интересующих пользователей и нажмите кнопку [Выполнить] или установите отметку в колонке выполнения {0}..
        /// </summary>
        public static string EnterpriseWizardViewModel_EventsActions_ActionDescription {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_EventsActions_ActionDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на События и действия.
        /// </summary>
        public static string EnterpriseWizardViewModel_EventsActions_Caption {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_EventsActions_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Мастер настройки из одного шага создает "учетные записи групп рассылки" и действия необходимые для оповещения.  В действии устанавливается период тишины в 5 минут,чтобы не было спама на почтовых ящиках..
        /// </summary>
        public static string EnterpriseWizardViewModel_EventsActions_DefaultDescription {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_EventsActions_DefaultDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Шаг "Оборудование и камеры" выполнен успешно. Добавлено {0} оборудование и {1} камер...
        /// </summary>
        public static string EnterpriseWizardViewModel_ExecuteDeviceAndChannelsStep_Completed_Format {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_ExecuteDeviceAndChannelsStep_Completed_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Пользователи с именем {0} или электронной почтой {1} уже есть в базе. Создать новых пользователей, заменить данные старых пользователей или создать нового пользователя?.
        /// </summary>
        public static string EnterpriseWizardViewModel_ExecuteDeviceAndChannelsStep_Question {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_ExecuteDeviceAndChannelsStep_Question", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Шаг «События и действия» выполнен успешно. Добавлено {0} пользователей с правом на получение уведомлений и {1} действий отправки уведомлений..
        /// </summary>
        public static string EnterpriseWizardViewModel_ExecuteEventsActionsStep_Completed_Format {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_ExecuteEventsActionsStep_Completed_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Шаг "Серверов" выполнен успешно. Добавлено {0} серверов...
        /// </summary>
        public static string EnterpriseWizardViewModel_ExecuteSearchServersStep_Completed_Format {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_ExecuteSearchServersStep_Completed_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Шаг «Пользователи» выполнен успешно. Добавлено {0} пользователей, {1} получателей уведомлений и {2} групп шлюза..
        /// </summary>
        public static string EnterpriseWizardViewModel_ExecuteUsersStep_Completed_Format {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_ExecuteUsersStep_Completed_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Пользователи с именем {0} или электронной почтой {1} уже есть в базе. Создать новых пользователей, заменить данные старых пользователей или создать нового пользователя?.
        /// </summary>
        public static string EnterpriseWizardViewModel_ExecuteUsersStep_Question {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_ExecuteUsersStep_Question", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Пользователи с именем {0} или электронной почтой {1} уже есть в базе. Создать новых пользователей или заменить данные старых пользователей?.
        /// </summary>
        public static string EnterpriseWizardViewModel_ExecuteUsersStep_VM_Question {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_ExecuteUsersStep_VM_Question", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Создает учетные записи пользователей, в том числе учетные записи для входа в приложения «Клиент» и «Клиент Web», а также учетную запись, в которую можно войти с сервера..
        ///Для создания выберите интересующего пользователя и нажмите кнопку [Выполнить] или установите отметку в колонке выполнения {0}..
        /// </summary>
        public static string EnterpriseWizardViewModel_Organization_ActionDescription {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_Organization_ActionDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Запись на внешние серверы использует общедоступный RTSP. Указываем IP адреса и порты серверов куда будет осуществляться запись и ссылки на оборудование и камеры. Серверы укомплектованы новыми пользователями с отправкой им уведомлений. В правило записи здесь же указан таймаут для бездействия в 60 секунд..
        ///Для добавления выберите требуемый сервер, нажмите кнопку [Выполнить] или установите отметку в колонке выполнения {0}..
        /// </summary>
        public static string EnterpriseWizardViewModel_Server_ActionDescription {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_Server_ActionDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Серверы.
        /// </summary>
        public static string EnterpriseWizardViewModel_Server_Caption {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_Server_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Мастер предварительной конфигурации к шагам: Пользователи, События и действия, Устройства и камеры добавляет действие RECORD по получению сигнала по камере через HTTP. Действие имеет правило что запись длится минимум 10 секунд, а дальше идет запись до начала тишины в течение 3-х секунд. При отправке уведомлений накладывается время тишины в 5 мин. Пользователи добавляются игровые и включаются в группы Media Gateway и пользователей с возможностью получения уведомлений..
        /// </summary>
        public static string EnterpriseWizardViewModel_Server_DefaultDescription {
            get {
                return ResourceManager.GetString("EnterpriseWizardViewModel_Server_DefaultDescription", resourceCulture);
            }
        }
    }
}
