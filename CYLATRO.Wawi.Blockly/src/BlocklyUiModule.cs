/*
 * Wires the Blockly UI module into the host's dependency container and start-up sequence.
 * Configure registers the dialog, UI, item, service and extended-registration types, and exposes
 * the BlockRepository registration under two more interfaces that both forward to whatever the
 * container returns for BlockRepository. Startup then registers the Blockly feature flag and, only
 * when a block repository can be resolved, attaches six dialog and designer callbacks to it.
 */
using CYLATRO.Blockly;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Blockly.Blocks;
using CYLATRO.Wawi.Blockly.Contracts;
using CYLATRO.Wawi.Blockly.Core;
using CYLATRO.Wawi.Blockly.Core.Contracts;
using CYLATRO.Wawi.Blockly.Services;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Wawi.Blockly;

public sealed class BlocklyUiModule : ModuleBase
{
    public override void Configure(ITypeRegistrar typeRegistrar)
    {
        RegisterTypes(typeRegistrar);
    }

    public override void Startup(IInstanceResolver instanceResolver)
    {
        // The feature flag uses GetInstance, while the callbacks below depend on TryGetInstance;
        // without a repository they are skipped with no message.
        instanceResolver.GetInstance<IFeatureFlagRegistrator>().Register(Features.Blockly);
        if (instanceResolver.TryGetInstance<IBlockRepository>(out var blockRepository))
        {
            blockRepository.RegisterCallback<OpenFileSelectorDialogCallback>();
            blockRepository.RegisterCallback<OpenDirectorySelectorDialogCallback>();
            blockRepository.RegisterCallback<CronConfigureDialogCallback>();
            blockRepository.RegisterCallback<PropertySelectCallback>();
            blockRepository.RegisterCallback<GetObjectTreeDisplayPathCallback>();
            blockRepository.RegisterCallback<DotLiquidDesignerCallback>();
        }
    }

    private void RegisterTypes(ITypeRegistrar typeRegistrar)
    {
        typeRegistrar.RegisterTypeInstance<IBlocklyDialogService, BlocklyDialogService>();
        typeRegistrar.RegisterTypeInstance<IBlocklyUiService, BlocklyUiService>();
        // The Blockly engine: one repository of blocks and callbacks, which also builds the editor page.
        typeRegistrar.RegisterTypeInstance<BlockRepository, BlockRepository>();
        // Both factory registrations resolve the concrete BlockRepository entry, so
        // IBlockRepository and IBlocklyDesigner reach the same registration rather than separate
        // implementations.
        typeRegistrar.AddSingleton<IBlockRepository>(services => services.GetRequiredService<BlockRepository>());
        typeRegistrar.AddSingleton<IBlocklyDesigner>(services => services.GetRequiredService<BlockRepository>());
        typeRegistrar.RegisterTypeInstance<IBlocklyItemRepository, BlocklyItemRepository>();
        typeRegistrar.RegisterTypeInstance<IBlocklyService, BlocklyService>();
        typeRegistrar.RegisterTypeInstance<IBlocklyExtendedRegistrationsService, BlocklyExtendedRegistrationsService>();
    }
}
